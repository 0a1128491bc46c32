using Autodesk.Revit.DB;

namespace TorriNix.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// End point 0 is the start and 1 the end; the host throws for any other index.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
