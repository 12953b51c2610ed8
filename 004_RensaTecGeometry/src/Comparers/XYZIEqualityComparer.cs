using Autodesk.Revit.DB;

using System.Collections.Generic;

namespace RensaTec.Geometry.Comparers
{
    public class XYZIEqualityComparer:IEqualityComparer<XYZ>
    {
        public bool Equals(XYZ b1, XYZ b2)
        {
            // Points match when their coordinates agree within Revit's default tolerance, not only
            // when exactly equal.
            if (b1.IsAlmostEqualTo(b2)) { return true; }
            return false;
        }
        public int GetHashCode( XYZ bx)
        {
            // Points equal within a tolerance can fall on either side of any rounding, so all
            // points share one bucket and Equals decides.
            return 0;
        }
    }
}
