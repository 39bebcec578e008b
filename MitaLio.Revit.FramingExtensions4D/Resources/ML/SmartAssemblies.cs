/*
 * String codes and their lookup for the assembly drawings; each constant holds its own name, and a
 * code without a string comes back unchanged.
 */
using Ac.Mui;

namespace MitaLio.Revit.FramingExtensions4D.Resources.ML
{
	/// <summary>
	/// Codes of the assembly drawings' strings.
	/// </summary>
	public static class SmartAssemblies
	{
		public const string warnSettingAssemblyViewNameFailed = "warnSettingAssemblyViewNameFailed";
	}

	public static class SmartAssembliesML
	{
		public static string GetString(string code) =>
			Localization.GetString(typeof(SmartAssembliesML).Assembly, code, code);
	}
}
