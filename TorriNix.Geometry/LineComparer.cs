/*
 * Lets hash-based collections treat Revit lines as equal when LineUtils.AreLinesEqual says so,
 * hashing the text of the two endpoints, start then end.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TorriNix.Geometry
{
    public class LineComparer
        : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            // If reading either endpoint throws, the exception is swallowed and the line's own
            // object hash is used.
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString()
                        + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }

            return obj.GetHashCode();
        }
    }
}
