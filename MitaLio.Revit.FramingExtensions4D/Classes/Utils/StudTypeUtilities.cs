using Autodesk.Revit.DB.Structure;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses;
using MitaLio.Revit.FramingExtensions4D.Classes.Mark;

namespace MitaLio.Revit.FramingExtensions4D.Classes.Utils
{
	public static class StudTypeUtilities
	{
		/// <summary>
		/// The stud type's name from this part's string table (code "enumStudType" and the member's
		/// name), or null where the table has none. The configuration, material and tab are taken
		/// for the callers' sake; the name depends on the stud type alone.
		/// </summary>
		public static string GetEnumName(StudType st, Config.ConfigurationType ct, StructuralMaterialType mt, string tabTag) =>
			FramingLocalizationUtils.GetString("enumStudType" + st, null);
	}
}
