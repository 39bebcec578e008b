namespace MitaLio.Revit.FramingExtensions4D.Forms.RP
{
	/// <summary>
	/// One rule parameter; its value may itself be a collection of providers.
	/// </summary>
	public class RuleParameterExtended
	{
		public object ValueObject { get; set; }
	}
}
