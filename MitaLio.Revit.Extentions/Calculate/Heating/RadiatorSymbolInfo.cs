/*
 * Pairs a Revit family type with a power and a length value, and formats all three as one
 * semicolon-separated string.
 */
using Autodesk.Revit.DB;
namespace MitaLio.Revit.Extentions.Calculate.Heating;
public class RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length) {
    public FamilySymbol symbol = symbol;
    public double Power = Power;
    public double Length = Length;
    public override string ToString()
    {
        // Only the element id stands for the family type here, not its name.
        return $"symbolId={symbol.Id};Power={Power};Length={Length}";
    }
}
