using static MitaLio.Geometry.CurveUtils;

namespace MitaLio.Geometry
{
	public static class LineUtils
	{
		/// <summary>
		/// Two lines are equal when their end points match in order, within the host's tolerance.
		/// Two nulls are equal; a null and a line are not.
		/// </summary>
		public static bool AreLinesEqual(Line? x, Line? y)
		{
			if (x is null || y is null)
				return x is null && y is null;
			return GetEndPoint(x, 0).IsAlmostEqualTo(GetEndPoint(y, 0)) &&
				GetEndPoint(x, 1).IsAlmostEqualTo(GetEndPoint(y, 1));
		}
	}
}
