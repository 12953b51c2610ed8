using Autodesk.Revit.DB;

namespace RensaTec.Geometry.Extensions
{
    public static class CurveExtensions
    {
        /// <summary>
        /// Unit vector from end point 0 to end point 1.
        /// </summary>
        public static XYZ Direction(this Curve curve)
        {
            return (curve.GetEndPoint(1) - curve.GetEndPoint(0)).Normalize();
        }
    }
}
