// Stand-in for the CAD host's geometry (Autodesk.Revit.DB): points, curves and lines.
using System.Globalization;

namespace Autodesk.Revit.DB;

public class XYZ(double x, double y, double z)
{
    private const double Tolerance = 1.0e-9;

    public double X { get; } = x;
    public double Y { get; } = y;
    public double Z { get; } = z;

    public bool IsAlmostEqualTo(XYZ source) =>
        Math.Abs(X - source.X) <= Tolerance && Math.Abs(Y - source.Y) <= Tolerance && Math.Abs(Z - source.Z) <= Tolerance;

    public override string ToString() =>
        string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
}

public abstract class Curve
{
    private readonly XYZ[] _endPoints;

    protected Curve(XYZ start, XYZ end)
    {
        _endPoints = [start, end];
    }

    public XYZ GetEndPoint(int index)
    {
        if (index != 0 && index != 1)
            throw new ArgumentOutOfRangeException(nameof(index));
        return _endPoints[index];
    }
}

public class Line : Curve
{
    private Line(XYZ start, XYZ end) : base(start, end)
    {
    }

    /// <summary>
    /// Accepts even coincident points here, while Revit's CreateBound throws for endpoints closer
    /// than its short-curve tolerance.
    /// </summary>
    public static Line CreateBound(XYZ endpoint1, XYZ endpoint2) => new(endpoint1, endpoint2);
}
