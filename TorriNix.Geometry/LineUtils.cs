using Autodesk.Revit.DB;

namespace TorriNix.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Lines are equal when start matches start and end matches end; a reversed line is a
        /// different line, as LineComparer's hash expects.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (x == null || y == null)
            {
                return x == y;
            }
            return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0))
                && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1));
        }
    }
}
