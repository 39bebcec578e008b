namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses
{
	public static class Config
	{
		/// <summary>
		/// The framing system a configuration is for.
		/// </summary>
		public enum ConfigurationType
		{
			Wood,
			WoodLog,
			Siding,
			VerticalSiding,
			Batting
		}
	}
}
