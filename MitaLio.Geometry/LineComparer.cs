/*
 * Compares Revit lines for hashed collections: equality goes to AreLinesEqual, and hashes come
 * from the text of both endpoints.
 */
global using Autodesk.Revit.DB;
using MitaLio.Utilities;
using System.Collections.Generic;
using static MitaLio.Geometry.CurveUtils;
using static MitaLio.Geometry.LineUtils;

namespace MitaLio.Geometry
{
	public class LineComparer : IEqualityComparer<Line>
	{


		public bool Equals(Line? x, Line? y) =>
			AreLinesEqual(x, y);

		public int GetHashCode(Line obj)
		{
			try
			{
				return (GetEndPoint(obj, 0).ToString() + GetEndPoint(obj, 1).ToString()).GetHashCode();
			}
			catch { }
			// If reading either endpoint throws, the line's own hash is used instead.
			return obj.GetHashCode();
		}

	}
}
