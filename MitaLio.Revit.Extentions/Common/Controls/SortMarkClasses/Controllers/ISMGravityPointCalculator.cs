/*
 * Declares a single operation that maps a Revit Element to a string; implementations supply the
 * logic.
 */
using Autodesk.Revit.DB;

namespace MitaLio.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    public interface ISMGravityPointCalculator
    {
        string Compute(Element e);
    }
}
