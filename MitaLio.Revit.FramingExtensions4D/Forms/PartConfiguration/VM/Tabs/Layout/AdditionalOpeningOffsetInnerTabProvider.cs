/*
 * Defines the inner sheathing tab for additional opening offsets. It shares the
 * AdditionalOpeningOffsetTab tag with the outer tab and takes the same Sheathing_LayoutTree_Tab1
 * images as the other inner layout tabs.
 */
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
	public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public AdditionalOpeningOffsetInnerTabProvider()
		{
			TAG = "AdditionalOpeningOffsetTab";
			DisplayName = GetString("globalCaptionInnerSheating", "");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			BaseImageName = "Sheathing_LayoutTree_Tab1";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
