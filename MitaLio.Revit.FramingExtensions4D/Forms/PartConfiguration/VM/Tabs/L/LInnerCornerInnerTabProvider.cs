/*
 * Defines the L connection tab for inner sheathing at an inner corner. Its tag matches the other
 * L, V and T connection tabs, so only the caption and image folder set it apart.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
	public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public LInnerCornerInnerTabProvider()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
			BaseImageName = "LConnectionTree_Tab2";
			SetDefaultImages();
		}

		public void RefreshTabImages(SheathingConfigurationVM settings)
		{
		}
	}
}
