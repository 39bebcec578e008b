/*
 * Defines the L connection tab for outer sheathing at an outer corner. Its image name ends in
 * Tab3, while the neighboring L tabs use Tab1, Tab2 and Tab4, each from its own folder.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
	public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public LOuterCornerOuterTabProvider()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
			BaseImageName = "LConnectionTree_Tab3";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
