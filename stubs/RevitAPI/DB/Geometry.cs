// Stand-in for Revit's API (Revit is not on these machines): points, curves, lines and planes,
// with only the members and arithmetic the project's code calls.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        private const double Tolerance = 1.0e-9;

        public static XYZ Zero { get; } = new XYZ(0, 0, 0);

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ source)
        {
            return Math.Abs(X - source.X) <= Tolerance && Math.Abs(Y - source.Y) <= Tolerance && Math.Abs(Z - source.Z) <= Tolerance;
        }

        public double GetLength()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        public XYZ Normalize()
        {
            return this * (1 / GetLength());
        }

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator *(XYZ a, double value) => new XYZ(a.X * value, a.Y * value, a.Z * value);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
        }
    }

    public abstract class Curve
    {
        protected bool Bound { get; set; } = true;

        public abstract XYZ GetEndPoint(int index);
        public abstract XYZ Evaluate(double parameter, bool normalized);
        public abstract Curve Clone();

        public void MakeUnbound()
        {
            Bound = false;
        }
    }

    public class Line : Curve
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        private Line(XYZ start, XYZ end)
        {
            _start = start;
            _end = end;
        }

        /// <summary>
        /// Revit's Line.CreateBound throws when the two points are closer than its short-curve
        /// tolerance. This stub builds a line from any two points, even equal ones.
        /// </summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            return new Line(endpoint1, endpoint2);
        }

        public override XYZ GetEndPoint(int index)
        {
            if (!Bound) throw new InvalidOperationException("An unbound curve has no end points.");
            if (index == 0) return _start;
            if (index == 1) return _end;
            throw new ArgumentOutOfRangeException(nameof(index));
        }

        public override XYZ Evaluate(double parameter, bool normalized)
        {
            XYZ vector = _end - _start;
            return _start + vector * (normalized ? parameter : parameter / vector.GetLength());
        }

        public override Curve Clone()
        {
            return new Line(_start, _end) { Bound = Bound };
        }
    }

    public class Plane
    {
        private Plane(XYZ normal, XYZ origin)
        {
            Normal = normal.Normalize();
            Origin = origin;
        }

        public XYZ Origin { get; }
        public XYZ Normal { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            return new Plane(normal, origin);
        }
    }
}
