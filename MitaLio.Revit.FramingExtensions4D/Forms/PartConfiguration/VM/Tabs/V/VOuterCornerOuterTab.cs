/*
 * V connection tab for outer sheathing at an outer corner. It shares its tag with the other
 * connection tabs and its LConnectionTree_Tab3 image name with the matching L tab.
 */
using System.Text;
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
	public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
	{
		public bool IsModification { get; set; }

		public VOuterCornerOuterTab()
		{
			TAG = "PartConnectionSettingsWithSecondaryTab";
			DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
			BaseImagePath = "pack://application:,,,/MitaLio.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
			BaseImageName = "LConnectionTree_Tab3";
			SetDefaultImages();
		}
	}
}
