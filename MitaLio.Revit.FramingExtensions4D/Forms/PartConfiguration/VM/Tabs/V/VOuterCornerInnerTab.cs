/*
 * V connection tab for inner sheathing at an outer corner. Its default images become
 * LConnectionTree_Tab1_2D.png and LConnectionTree_Tab1_3D.png in the V Outer-Corner-Inner-Sheating
 * folder, and IsModification is only stored.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
	public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public VOuterCornerInnerTab()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
			BaseImageName = "LConnectionTree_Tab1";
			SetDefaultImages();
		}
	}
}
