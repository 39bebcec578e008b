/*
 * Outer sheathing counterpart of FreeStartEndInner: same tag, a caption from a different
 * localization key, and images named EndConnectionTree_Tab2 from the Start-End-Connection-Outer
 * folder.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
	public class FreeStartEndOuter : MouseMoveChangeImageTabBase
	{
		public FreeStartEndOuter()
		{
			TAG = "PartEndConnectionSettingsTab";
			DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
			BaseImageName = "EndConnectionTree_Tab2";
			// Sets both default images, so they exist before any mouse event.
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
