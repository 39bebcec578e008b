namespace MitaLio.Revit.FramingExtensions4D.WorkshopDrawings.Assembly.Log
{
	/// <summary>
	/// The kinds of entry an assembly report holds.
	/// </summary>
	public enum ReportItemType
	{
		Info,
		Warning,
		Error
	}
}
