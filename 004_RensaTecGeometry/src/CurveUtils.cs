using Autodesk.Revit.DB;

namespace RensaTec.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// End point 0 is the start, 1 the end; an unbound curve throws.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
