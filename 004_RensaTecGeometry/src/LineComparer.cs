/*
 * Lets Revit lines serve as keys in hash-based collections, with equality delegated to LineUtils
 * and hashes built from the text of both endpoints.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;


namespace RensaTec.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint( obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch 
            {
            }
            // Reached only when reading or formatting an endpoint throws; the line's own hash is
            // used instead.
            return obj.GetHashCode();
        }
    }
}
