/*
 * Defines the membrane nailing tab with a fixed tag, a localized caption that defaults to
 * "Membrane Nailing", and hover images based on MembraneNailing_Tab in the CNC folder.
 */
using MitaLio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
	public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
	{
		public MembraneNailingConfigTab()
		{
			TAG = "MembraneNailingConfigTab";
			DisplayName = GetString("globalCaptionMembraneNailing", "Membrane Nailing");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "MembraneNailing_Tab";
			// Needs the path and name above to be set already.
			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}
}
