/*
 * Holds a Revit Dimension and an IndependentTag as one object; both properties stay settable after
 * construction.
 */
using Autodesk.Revit.DB;

namespace MitaLio.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

public class DimensionAndTag(Dimension dimension, IndependentTag tag)
{
    public Dimension Dimension { get; set; } = dimension;

    public IndependentTag Tag { get; set; } = tag;
}
