/*
 * Defines the T connection inner sheathing tab, captioned through Ac.Mui Localization with a key
 * and no default text. IsModification is only stored here, and nothing in this class reads it.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
	public class ConnectionTabProvider : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public ConnectionTabProvider()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
			BaseImageName = "TConnectionTree_Tab1";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
