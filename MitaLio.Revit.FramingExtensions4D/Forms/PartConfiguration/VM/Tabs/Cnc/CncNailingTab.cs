/*
 * Defines the CNC nailing tab, whose display caption and group box caption come from the same
 * localization key with an empty default.
 */
using static MitaLio.Revit.FramingExtensions4D.Classes.Utils.FramingLocalizationUtils;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
	public class CncNailingTab : MouseMoveChangeImageTabBase
	{
		public CncNailingTab()
		{
			TAG = "CncNailingTab";
			DisplayName = GetString("globalCaptionSheathingCncNailing", "");
			GroupBoxDisplayName = GetString("globalCaptionSheathingCncNailing", "");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
			BaseImageName = "CNC_Nailing_Tab1";
			// Runs last because it builds the image paths from the two fields above.
			SetDefaultImages();
		}
	}
}
