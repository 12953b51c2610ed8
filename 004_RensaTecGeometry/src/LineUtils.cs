using Autodesk.Revit.DB;

namespace RensaTec.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Start points and end points match within tolerance, in stored order, as
        /// LineComparer's hash expects; a reversed line is a different line.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
                && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
        }
    }
}
