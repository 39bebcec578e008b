/*
 * Defines the sheathing dimensions tab, whose tag is the same string as its image base name.
 * Images come from the SheatingDimensions folder and the caption from an Ac.Mui localization key.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
	public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
	{
		public SheatingDimensionsTabProvider()
		{
			TAG = "SheathingDimensionsTree_Tab1";
			DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
			BaseImageName = "SheathingDimensionsTree_Tab1";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
