/*
 * Defines the free end tab for end connection sheathing. It shares the
 * PartEndConnectionSettingsTab tag with both start-end tabs and draws its images from the
 * Free-End-Outer folder, with base name EndConnectionTree_Tab4.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
	public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
	{
		public FreeEndEndTabProvider()
		{
			TAG = "PartEndConnectionSettingsTab";
			DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
			BaseImageName = "EndConnectionTree_Tab4";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
