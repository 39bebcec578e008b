/*
 * V connection tab for outer sheathing at an inner corner: L-tab caption key and image name
 * LConnectionTree_Tab4, images from V\Inner-Corner-Outer-Sheating, and no RefreshTabImages method,
 * unlike the L tabs.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
	public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public VInnerCornerOuterTab()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
			BaseImageName = "LConnectionTree_Tab4";
			SetDefaultImages();
		}
	}
}
