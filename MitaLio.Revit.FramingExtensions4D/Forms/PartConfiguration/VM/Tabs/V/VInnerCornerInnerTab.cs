/*
 * Defines the V connection tab for inner sheathing at an inner corner. It reuses the
 * LConnectionTree_Tab2 image name and caption key of the matching L tab, but reads its images from
 * the V folder.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
	public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public VInnerCornerInnerTab()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
			BaseImageName = "LConnectionTree_Tab2";
			SetDefaultImages();
		}
	}
}
