/*
 * Builds the exterior sheathing nailing tab with captions chosen by the caller: one localization
 * key and default text for the display name, and another pair for the group box caption, so the
 * same class can carry different labels.
 */
using MitaLio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
	public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
	{
		public ExteriorSheatingNailingTab(
			string displayNameMlCode,
			string displayNameDefault,
			string groupBoxNameMlCode,
			string groupBoxNameDefault
		)
		{
			// Stays fixed whatever captions are passed in.
			TAG = "ExteriorSheatingNailingTab";
			DisplayName = GetString(displayNameMlCode, displayNameDefault);
			GroupBoxDisplayName = GetString(groupBoxNameMlCode, groupBoxNameDefault);
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Nailing_Tab1";
			SetDefaultImages();
		}

		public void RefreshTabImages(AdvancedConfigVM settings)
		{
		}
	}
}
