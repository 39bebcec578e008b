namespace MitaLio.Revit.FramingExtensions4D.Forms
{
	/// <summary>
	/// One node of the settings tree: its caption, icon, tag, preview key and whether it shows.
	/// </summary>
	public class TreeNodeInfoVM(string displayName, string resourceImage, string tag, string previewResourceImage)
	{
		public string DisplayName { get; set; } = displayName;
		public string ResourceImage { get; set; } = resourceImage;
		public string TAG { get; set; } = tag;
		public string PreviewResourceImage { get; set; } = previewResourceImage;
		public bool IsVisible { get; set; } = true;
	}
}
