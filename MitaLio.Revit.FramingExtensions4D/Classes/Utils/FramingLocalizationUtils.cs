using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Classes.Utils
{
	/// <summary>
	/// Strings from this part's own table.
	/// </summary>
	public static class FramingLocalizationUtils
	{
		public static string GetString(string code, string defaultValue) =>
			Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue);
	}
}
