/*
 * Sets up the element identification tab with a fixed tag, a localized caption that defaults to
 * English text, and images from the CNC folder. Unlike the nailing tabs, it sets no group box
 * caption.
 */
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
	public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
	{
		public ElementIdNameConfigTab()
		{
			TAG = "ElementIdNameConfigTab";
			DisplayName = GetString("globalCaptionElementIdentification", "Element Identification");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
