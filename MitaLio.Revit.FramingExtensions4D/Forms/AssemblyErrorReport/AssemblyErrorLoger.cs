using Autodesk.Revit.DB;
using MitaLio.Revit.FramingExtensions4D.WorkshopDrawings.Assembly.Log;

namespace MitaLio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
	/// <summary>
	/// Collects what went wrong while the assembly drawings were made, for the assembly error
	/// report.
	/// </summary>
	public static class AssemblyErrorLoger
	{
		public static List<(ReportItemType Type, Element Element, string Message)> Entries { get; } = new();

		public static void Log(ReportItemType type, Element element, string message)
		{
			Entries.Add((type, element, message));
		}
	}
}
