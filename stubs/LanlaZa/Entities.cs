// Stand-in for the CAD program's .NET API (Teigha.DatabaseServices): the drawing entities the
// plug-ins read and make, with the curve arithmetic their results depend on. Curves are taken
// through their points as straight segments; the parameter of a polyline, 3D polyline or spline
// is the vertex index, that of a line the distance from its start.
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Colors;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
    public abstract class Entity : DBObject
    {
        public Color Color { get; set; } = Color.FromColorIndex(ColorMethod.ByLayer, 256);
        public ObjectId LayerId { get; set; }
        public string Layer => LayerId.IsNull ? "0" : ((LayerTableRecord)LayerId.Object).Name;

        /// <summary>The entity type name, as selection filters (group code 0) name it.</summary>
        public virtual string DxfName => GetType().Name.ToUpperInvariant();
    }

    public abstract class Curve : Entity
    {
        internal abstract Point3d[] Points { get; }
        public virtual bool Closed { get; set; }
        internal virtual double ParameterPerSegment => 1;

        private Point3d[] Path => Closed && Points.Length > 1 ? Points.Concat(new[] { Points[0] }).ToArray() : Points;

        public double StartParam => 0;
        public double EndParam => (Path.Length - 1) * ParameterPerSegment;

        private void Locate(double param, out Point3d a, out Point3d b, out double t)
        {
            Point3d[] path = Path;
            double p = param / ParameterPerSegment;
            int i = Math.Max(0, Math.Min(path.Length - 2, (int)Math.Floor(p)));
            a = path[i];
            b = path[Math.Min(i + 1, path.Length - 1)];
            t = p - i;
        }

        public Point3d GetPointAtParameter(double param)
        {
            Locate(param, out Point3d a, out Point3d b, out double t);
            return a + (b - a) * t;
        }

        public Vector3d GetFirstDerivative(double param)
        {
            Locate(param, out Point3d a, out Point3d b, out double t);
            return (b - a) * (1 / ParameterPerSegment);
        }

        public Vector3d GetFirstDerivative(Point3d point) => GetFirstDerivative(GetParameterAtPoint(point));

        public double GetParameterAtPoint(Point3d point)
        {
            Nearest(point, v => v, out int segment, out double t);
            return (segment + t) * ParameterPerSegment;
        }

        public double GetDistanceAtParameter(double param)
        {
            Point3d[] path = Path;
            double p = param / ParameterPerSegment, total = 0;
            for (int i = 0; i + 1 < path.Length && i < p; i++)
                total += (path[i + 1] - path[i]).Length * Math.Min(1, p - i);
            return total;
        }

        public Point3d GetPointAtDist(double dist)
        {
            Point3d[] path = Path;
            for (int i = 0; i + 1 < path.Length; i++)
            {
                double len = (path[i + 1] - path[i]).Length;
                if (dist <= len || i + 2 == path.Length)
                    return path[i] + (path[i + 1] - path[i]) * (len == 0 ? 0 : dist / len);
                dist -= len;
            }
            return path[0];
        }

        /// <summary>
        /// The point of the curve nearest the line through the given point along the direction:
        /// the curve and the point are projected along the direction and the nearest point taken.
        /// </summary>
        public Point3d GetClosestPointTo(Point3d givenPoint, Vector3d direction, bool extend)
        {
            Vector3d n = direction.GetNormal();
            Nearest(givenPoint, v => v - n * v.DotProduct(n), out int segment, out double t);
            return GetPointAtParameter((segment + t) * ParameterPerSegment);
        }

        /// <summary>
        /// The segment, and the fraction along it, of the curve's point nearest the given point,
        /// with vectors measured after passing through flat (a projection, or none).
        /// </summary>
        private void Nearest(Point3d point, Func<Vector3d, Vector3d> flat, out int segment, out double t)
        {
            Point3d[] path = Path;
            double best = double.MaxValue;
            segment = 0;
            t = 0;
            for (int i = 0; i + 1 < path.Length; i++)
            {
                Vector3d a = flat(path[i] - point), d = flat(path[i + 1] - path[i]);
                double len2 = d.DotProduct(d);
                double f = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, -a.DotProduct(d) / len2));
                double dist = (a + d * f).Length;
                if (dist < best - 1e-12)
                {
                    best = dist;
                    segment = i;
                    t = f;
                }
            }
        }

        public override string ToString() => string.Join(" ", Points.Select(p => p.ToString())) + (Closed ? " closed" : "");
    }

    public class Line : Curve
    {
        public Line(Point3d start, Point3d end)
        {
            StartPoint = start;
            EndPoint = end;
        }

        public Point3d StartPoint { get; set; }
        public Point3d EndPoint { get; set; }
        public double Angle => (Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X) + 2 * Math.PI) % (2 * Math.PI);
        internal override Point3d[] Points => new[] { StartPoint, EndPoint };
        internal override double ParameterPerSegment => Math.Max((EndPoint - StartPoint).Length, 1e-12);
    }

    /// <summary>A lightweight polyline (LWPOLYLINE): 2D vertices at an elevation, straight segments.</summary>
    public class Polyline : Curve
    {
        private List<Point2d> _vertices = new List<Point2d>();

        public double Elevation { get; set; }
        public int NumberOfVertices => _vertices.Count;
        public override string DxfName => "LWPOLYLINE";

        public void AddVertexAt(int index, Point2d point, double bulge, double startWidth, double endWidth)
        {
            var list = new List<Point2d>(_vertices);
            list.Insert(index, point);
            _vertices = list;
        }

        public Point3d GetPoint3dAt(int index) => new Point3d(_vertices[index].X, _vertices[index].Y, Elevation);
        internal override Point3d[] Points => Enumerable.Range(0, NumberOfVertices).Select(GetPoint3dAt).ToArray();
    }

    public class Polyline3d : Curve
    {
        private readonly Point3d[] _vertices;
        public Polyline3d(Point3d[] vertices, bool closed)
        {
            _vertices = vertices;
            Closed = closed;
        }
        public override string DxfName => "POLYLINE";
        internal override Point3d[] Points => _vertices;
    }

    /// <summary>A spline, taken through its fit points.</summary>
    public class Spline : Curve
    {
        private readonly Point3d[] _fitPoints;
        public Spline(Point3d[] fitPoints, bool closed)
        {
            _fitPoints = fitPoints;
            Closed = closed;
        }
        internal override Point3d[] Points => _fitPoints;
    }

    /// <summary>A 3DFACE.</summary>
    public class Face : Entity
    {
        private readonly Point3d[] _vertices;
        public Face(Point3d pt0, Point3d pt1, Point3d pt2, Point3d pt3) { _vertices = new[] { pt0, pt1, pt2, pt3 }; }
        public Point3d GetVertexAt(short index) => _vertices[index];
        public override string DxfName => "3DFACE";
        public override string ToString() => string.Join(" ", _vertices.Select(p => p.ToString()));
    }
}

namespace Teigha.DatabaseServices
{
    /// <summary>The definition of a raster image: its file.</summary>
    public class RasterImageDef : DBObject
    {
        public string SourceFileName { get; set; }
    }

    /// <summary>A raster image: its lower left corner and its size in drawing units.</summary>
    public class RasterImage : Entity
    {
        public ObjectId ImageDefId { get; set; }
        public Point3d Position { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public override string DxfName => "IMAGE";
        public override string ToString() =>
            $"{((RasterImageDef)ImageDefId.Object).SourceFileName} at {Position} size {Width:0.####} x {Height:0.####}";
    }
}
