namespace MitaLio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
	/// <summary>
	/// A framing member type of a layered configuration, as the project holds it.
	/// </summary>
	public class CommonTypeInfoBase
	{
		public string TypeName { get; set; }
		public string TypeFamilyName { get; set; }
		public string TypeUID { get; set; }
		public double Width { get; set; }
		public double Depth { get; set; }
	}

	/// <summary>
	/// A framing member type as stored with the settings.
	/// </summary>
	public class SerializedType
	{
		public string TypeName { get; set; }
		public string TypeFamilyName { get; set; }
		public string TypeUID { get; set; }
		public double Width { get; set; }
		public double Depth { get; set; }
	}
}
