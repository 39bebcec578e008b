/*
 * Defines the L connection tab for inner sheathing at an outer corner. Its default images resolve
 * to LConnectionTree_Tab1_2D.png and LConnectionTree_Tab1_3D.png inside the
 * Outer-Corner-Inner-Sheating folder.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
	public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public LOutterCornerInnerTabProvider()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
			BaseImageName = "LConnectionTree_Tab1";
			// Call only after both image fields are assigned.
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
