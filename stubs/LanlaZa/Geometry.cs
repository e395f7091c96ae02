// Stand-in for the CAD program's .NET API (Teigha.Geometry): points and vectors with the
// arithmetic the plug-ins' results depend on.
using System;

namespace Teigha.Geometry
{
    public struct Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Point3d Origin => new Point3d(0, 0, 0);
        public Vector3d GetVectorTo(Point3d p) => p - this;
        public double DistanceTo(Point3d p) => (p - this).Length;
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public Point3d TransformBy(Matrix3d m) => m.Apply(this);
        public override string ToString() => FormattableString.Invariant($"({X:0.####},{Y:0.####},{Z:0.####})");
    }

    public struct Vector3d
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;

        /// <summary>A zero vector has no direction and comes back as zero.</summary>
        public Vector3d GetNormal()
        {
            double l = Length;
            return l == 0 ? this : this * (1 / l);
        }

        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);

        /// <summary>Rotation about an axis through the origin (Rodrigues' formula).</summary>
        public Vector3d RotateBy(double angle, Vector3d axis)
        {
            Vector3d k = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle);
            return this * c + k.CrossProduct(this) * s + k * (k.DotProduct(this) * (1 - c));
        }

        /// <summary>The arbitrary axis rule: Z × v, or Y × v when v is almost along Z.</summary>
        public Vector3d GetPerpendicularVector()
        {
            bool nearZ = Math.Abs(X) < 1.0 / 64 * Length && Math.Abs(Y) < 1.0 / 64 * Length;
            return (nearZ ? new Vector3d(0, 1, 0) : ZAxis).CrossProduct(this);
        }

        public static Vector3d operator *(Vector3d v, double d) => new Vector3d(v.X * d, v.Y * d, v.Z * d);
        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
    }

    /// <summary>An affine transform: a 3 x 3 linear part and a translation, row by row.</summary>
    public struct Matrix3d
    {
        /// <summary>
        /// This stub holds only three rows of four, so it has no projective bottom row, unlike
        /// Teigha's Matrix3d, which is a full 4 x 4 matrix.
        /// </summary>
        private readonly double[] _rows;
        private Matrix3d(params double[] rows) { _rows = rows; }
        public static Matrix3d Identity => new Matrix3d(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0);
        public static Matrix3d Displacement(Vector3d v) => new Matrix3d(1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z);

        internal Point3d Apply(Point3d p)
        {
            double[] m = _rows ?? Identity._rows;
            return new Point3d(m[0] * p.X + m[1] * p.Y + m[2] * p.Z + m[3], m[4] * p.X + m[5] * p.Y + m[6] * p.Z + m[7],
                m[8] * p.X + m[9] * p.Y + m[10] * p.Z + m[11]);
        }
    }

    public class LineSegment3d
    {
        private readonly Point3d _start, _end;
        public LineSegment3d(Point3d start, Point3d end) { _start = start; _end = end; }

        public Point3d GetClosestPointTo(Point3d p)
        {
            Vector3d d = _end - _start;
            double len2 = d.DotProduct(d);
            double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, (p - _start).DotProduct(d) / len2));
            return _start + d * t;
        }

        public double GetDistanceTo(Point3d p) => GetClosestPointTo(p).DistanceTo(p);
    }

    public class Tolerance
    {
        public static Tolerance Global { get; } = new Tolerance();
        public double EqualPoint => 1e-10;
    }
}

namespace LanlaZa.Geometry
{
    // The plug-ins import this namespace and use nothing from it; a type makes it exist.
    internal static class NamespacePlaceholder
    {
    }
}
