/*
 * Builds a tab with the same tag, caption and images as ElementIdNameConfigTab, so TAG alone does
 * not tell the two apart. The one difference is that RefreshTabImages here takes an
 * AdvancedConfigVM.
 */
using MitaLio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
	public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
	{
		public ElementNamingConfigTab()
		{
			TAG = "ElementIdNameConfigTab";
			DisplayName = GetString("globalCaptionElementIdentification", "Element Identification");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Mark_Tab";
			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}
}
