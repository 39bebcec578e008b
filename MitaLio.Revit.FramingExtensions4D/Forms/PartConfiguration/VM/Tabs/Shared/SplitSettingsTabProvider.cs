/*
 * Defines the special layout tab for split settings. It reuses the outer sheathing layout images,
 * Sheathing_LayoutTree_Tab2, and its caption defaults to "Special Layout".
 */
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
	public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
	{
		public SplitSettingsTabProvider()
		{
			TAG = "SplitSettingsTab";
			DisplayName = GetString("globalCaptionSpecialLayout", "Special Layout");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			BaseImageName = "Sheathing_LayoutTree_Tab2";
			// Fills both image properties from the fields just set.
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
