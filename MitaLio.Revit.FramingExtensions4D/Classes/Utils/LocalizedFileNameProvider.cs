using System.Globalization;
using System.IO;

namespace MitaLio.Revit.FramingExtensions4D.Classes.Utils
{
	public static class LocalizedFileNameProvider
	{
		/// <summary>
		/// The file's name for the user's UI language: as given for English, otherwise with "_" and
		/// the two-letter language code before the extension, e.g. "Tab_2D_de.png". The invariant
		/// culture counts as English.
		/// </summary>
		public static string GetLocalizedFileName(string fileName)
		{
			CultureInfo culture = CultureInfo.CurrentUICulture;
			string language = culture.TwoLetterISOLanguageName;
			if (language == "en" || culture.Equals(CultureInfo.InvariantCulture))
				return fileName;
			return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
		}
	}
}
