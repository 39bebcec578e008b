/*
 * Plain tab that takes its caption and tag from the caller, with no image handling.
 */
namespace MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
	public class TreeWindowTab : CommonControls.UI.TreeConfiguration.Classes.TreeViewTabProviderBase
	{
		public TreeWindowTab(string displayName, string tag)
		{
			TAG = tag;
			DisplayName = displayName;
		}
	}
}
