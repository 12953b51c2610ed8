using Autodesk.Revit.DB;

namespace RensaTec.Geometry.Extensions
{
    public static class XYZExtensions
    {
        /// <summary>
        /// The plane through this point with the given normal.
        /// </summary>
        public static Plane NewPlane(this XYZ origin, XYZ normal)
        {
            return Plane.CreateByNormalAndOrigin(normal, origin);
        }
    }
}
