/*
 * Defines the start-end connection tab for inner sheathing. It shares the
 * PartEndConnectionSettingsTab tag with the other end connection tabs and takes images named
 * EndConnectionTree_Tab1 from the Start-End-Connection-Inner folder.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
	public class FreeStartEndInner : MouseMoveChangeImageTabBase
	{
		public FreeStartEndInner()
		{
			TAG = "PartEndConnectionSettingsTab";
			DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
			BaseImageName = "EndConnectionTree_Tab1";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
