/*
 * Defines the L connection tab for outer sheathing at an inner corner, using images named
 * LConnectionTree_Tab4 from the Inner-Corner-Outer-Sheating folder. IsModification is only stored
 * and is not read within this class.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
	public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public LInnerCornerOuterTabProvider()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Outer-Sheating\\";
			BaseImageName = "LConnectionTree_Tab4";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
