using Autodesk.Revit.DB;
using MitaLio.Geometry;
using MitaLio.LoggingUtility.Enums;
using MitaLio.Revit.Extentions.Calculate.Heating;
using MitaLio.Revit.Extentions.Forms;
using System.ComponentModel;
using System.Reflection;
using Xunit;

namespace MitaLio.Tests;

public class GeometryAndHostTests
{
    [Fact]
    public void LineComparerDeduplicatesLinesInAHashSet()
    {
        // The first two lines coincide and collapse into one. The third has its endpoints swapped
        // and still counts as a separate line, so the comparer is direction-sensitive.
        HashSet<Line> lines = new HashSet<Line>(new LineComparer())
        {
            Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)),
            Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0)),
            Line.CreateBound(new XYZ(1, 0, 0), new XYZ(0, 0, 0)),
        };

        Assert.Equal(2, lines.Count);
    }

    [Fact]
    public void LineComparerIsNullSafeAndUsesTheTolerance()
    {
        LineComparer comparer = new LineComparer();
        Line line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 0, 0));

        // Two nulls compare equal, but a line against null does not; a 1e-12 offset is within the
        // point tolerance, while 1e-3 is not.
        Assert.True(comparer.Equals(null, null));
        Assert.False(comparer.Equals(line, null));
        Assert.True(comparer.Equals(line, Line.CreateBound(new XYZ(0, 0, 1e-12), new XYZ(1, 0, 0))));
        Assert.False(comparer.Equals(line, Line.CreateBound(new XYZ(0, 0, 1e-3), new XYZ(1, 0, 0))));
    }

    /// <summary>
    /// attempts sets how many resolutions the message reports as already tried.
    /// </summary>
    private static FailureMessageAccessor Message(FailureDefinitionId id, int attempts) =>
        new FailureMessageAccessor(id, Enumerable.Repeat(FailureResolutionType.Default, attempts).ToList());

    [Fact]
    public void FailurePreprocessorHasThreeOutcomes()
    {
        CantReplaceWarningSwallower swallower = new CantReplaceWarningSwallower();
        FailureDefinitionId other = new FailureDefinitionId(Guid.NewGuid());
        // A separate instance carrying the built-in Guid, so a match cannot depend on reference
        // identity.
        FailureDefinitionId cannotMakeType = new FailureDefinitionId(BuiltInFailures.FamilyFailures.CannotMakeTypeCB.Guid);

        // Traced: an ordinary failure tried twice continues. The cannot-make-type failure rolls
        // back even when untried, and an ordinary failure tried three times rolls back and prints
        // a notice.
        Assert.Equal(FailureProcessingResult.Continue,
            swallower.PreprocessFailures(new FailuresAccessor([Message(other, 2)])));
        Assert.Equal(FailureProcessingResult.ProceedWithRollBack,
            swallower.PreprocessFailures(new FailuresAccessor([Message(other, 0), Message(cannotMakeType, 0)])));

        // Console output is captured to check the notice, then restored in finally.
        StringWriter console = new StringWriter();
        TextWriter previous = Console.Out;
        Console.SetOut(console);
        try
        {
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack,
                swallower.PreprocessFailures(new FailuresAccessor([Message(other, 3)])));
        }
        finally
        {
            Console.SetOut(previous);
        }
        Assert.Contains("transaction will be rolled back", console.ToString());
    }

    [Fact]
    public void RadiatorSymbolInfoDescribesItself()
    {
        FamilySymbol symbol = new FamilySymbol(new Document(), new ElementId(42));
        // The format is symbolId=<element id>;Power=<power>;Length=<length>.
        Assert.Equal("symbolId=42;Power=1200;Length=2", new RadiatorSymbolInfo(symbol, 1200, 2).ToString());
    }

    [Fact]
    public void LoggingTypesCarryTheirLabels()
    {
        FieldInfo field = typeof(LoggingType).GetField(nameof(LoggingType.SoftError));
        Assert.Equal(3, (int)LoggingType.SoftError);
        Assert.Equal("SOFT ERROR", field.GetCustomAttribute<DescriptionAttribute>().Description);
    }
}
