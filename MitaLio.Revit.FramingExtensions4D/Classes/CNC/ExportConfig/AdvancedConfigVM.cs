namespace MitaLio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	/// <summary>
	/// The CNC export's advanced settings, handed to the CNC tabs' RefreshTabImages.
	/// </summary>
	public class AdvancedConfigVM
	{
	}
}
