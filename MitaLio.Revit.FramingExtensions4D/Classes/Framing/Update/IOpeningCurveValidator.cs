using Autodesk.Revit.DB;

namespace MitaLio.Revit.FramingExtensions4D.Classes.Framing.Update
{
	/// <summary>
	/// Decides whether an opening's curve takes part in framing.
	/// </summary>
	public interface IOpeningCurveValidator
	{
		bool IsCurveValidForFrame(Curve c);
	}
}
