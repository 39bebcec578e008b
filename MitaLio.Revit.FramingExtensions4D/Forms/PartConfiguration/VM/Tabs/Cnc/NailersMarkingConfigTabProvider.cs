/*
 * Defines the nailers marking tab, whose tag lacks the Provider suffix of the class name and whose
 * caption defaults to "Position Marking".
 */
using MitaLio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
	public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
	{
		public NailersMarkingConfigTabProvider()
		{
			TAG = "NailersMarkingConfigTab";
			DisplayName = GetString("globalCaptionNailersMarking", "Position Marking");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			// Default images become NailersMarking_Tab_2D.png and NailersMarking_Tab_3D.png in the
			// CNC folder.
			BaseImageName = "NailersMarking_Tab";
			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}
}
