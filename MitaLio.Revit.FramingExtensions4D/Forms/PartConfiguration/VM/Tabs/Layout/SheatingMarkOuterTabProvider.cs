/*
 * Defines the outer sheathing tab for sheathing marks, differing from the inner mark tab only in
 * caption key and the Tab2 image set.
 */
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
	public class SheatingMarkOuterTabProvider : MouseMoveChangeImageTabBase
	{
		public SheatingMarkOuterTabProvider()
		{
			TAG = "SheatingMarkTab";
			DisplayName = GetString("globalCaptionOuterSheating", "");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
			BaseImageName = "Sheathing_LayoutTree_Tab2";
			// Builds the default pair from the fields above.
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
