// Stand-in for the AutoCAD host's API: 2d elliptical, polyline and spline curves, cylinders and
// points on surfaces, and the further constructors and queries of curves and planes that go with
// them, in their smallest working form (Autodesk.AutoCAD.Geometry).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public partial class Interval
    {
        /// <summary>An unbounded interval with the given tolerance.</summary>
        public Interval(double tolerance) : this(double.NegativeInfinity, double.PositiveInfinity, tolerance) { }
    }

    public partial class Ray2d
    {
        public Ray2d(Point2d start, Point2d through) : this(start, through - start) { }
    }

    public partial class LineSegment2d
    {
        public LineSegment2d(Point2d start, Vector2d vector) : base(start, vector) { }
        public double GetSegmentLength(double from, double to) => GetLength(from, to);
    }

    public partial class Curve2d
    {
        public bool IsOn(double param) => GetInterval().Contains(param);
        public bool IsOn(Point2d point, out double param) { param = GetParameterOf(point); return IsOn(point); }
        public bool IsOn(Point2d point, ref double param, Tolerance tolerance) { param = GetParameterOf(point); return IsOn(point, tolerance); }
        public double GetLength(double from, double to, Tolerance tolerance) => GetLength(from, to);
        /// <summary>The closest pair of points, the first on this curve and the second on the other.</summary>
        public PointOnCurve2d[] GetClosestPointTo(Curve2d other)
        {
            PointOnCurve2d best = null; double distance = double.MaxValue;
            foreach (var p in other.GetSamplePoints(257))
            {
                var on = GetClosestPointTo(p); double d = on.Point.DistanceTo(p);
                if (d < distance) { distance = d; best = on; }
            }
            var near = other.GetClosestPointTo(best.Point);
            best = GetClosestPointTo(near.Point);
            return new[] { best, near };
        }
    }

    public partial class CircularArc2d
    {
        /// <summary>Angles are measured from refVec, clockwise when isClockWise is set.</summary>
        public CircularArc2d(Point2d center, double radius, double startAngle, double endAngle, Vector2d refVec, bool isClockWise)
        {
            double r = refVec.Angle;
            Center = center; Radius = radius; IsClockWise = isClockWise;
            StartAngle = isClockWise ? startAngle - r : startAngle + r;
            EndAngle = isClockWise ? endAngle - r : endAngle + r;
        }

        /// <summary>
        /// The arc from start to end whose bulge is the tangent of a quarter of its included angle
        /// (bulgeFlag set) or its height over the chord; a negative bulge turns clockwise.
        /// </summary>
        public CircularArc2d(Point2d start, Point2d end, double bulge, bool bulgeFlag)
        {
            var chord = end - start; double c = chord.Length;
            double b = bulgeFlag ? bulge : 2 * bulge / c;
            double angle = 4 * Math.Atan(b);
            var mid = start + chord * 0.5;
            Center = mid + chord.GetNormal().GetPerpendicularVector() * (c / (2 * Math.Tan(angle / 2)));
            Radius = c / (2 * Math.Sin(Math.Abs(angle) / 2));
            double a = (start - Center).Angle;
            IsClockWise = angle < 0;
            StartAngle = IsClockWise ? -a : a;
            EndAngle = StartAngle + Math.Abs(angle);
        }
    }

    /// <summary>Elliptical arc: centre, unit axes scaled by their radii, parameter = angle.</summary>
    public partial class EllipticalArc2d : Curve2d
    {
        public EllipticalArc2d(Point2d center, Vector2d majorAxis, Vector2d minorAxis, double majorRadius, double minorRadius)
            : this(center, majorAxis, minorAxis, majorRadius, minorRadius, 0, 2 * Math.PI) { }
        public EllipticalArc2d(Point2d center, Vector2d majorAxis, Vector2d minorAxis, double majorRadius, double minorRadius, double startAngle, double endAngle)
        {
            Center = center; MajorAxis = majorAxis.GetNormal(); MinorAxis = minorAxis.GetNormal();
            MajorRadius = majorRadius; MinorRadius = minorRadius; StartAngle = startAngle; EndAngle = endAngle;
        }
        public Point2d Center { get; }
        public Vector2d MajorAxis { get; }
        public Vector2d MinorAxis { get; }
        public double MajorRadius { get; }
        public double MinorRadius { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }
        public bool IsClockWise => MajorAxis.X * MinorAxis.Y - MajorAxis.Y * MinorAxis.X < 0;
        public bool IsCircular() => Math.Abs(MajorRadius - MinorRadius) <= Tolerance.Global.EqualPoint;
        public bool IsInside(Point2d point)
        {
            var v = point - Center; double x = v.DotProduct(MajorAxis) / MajorRadius, y = v.DotProduct(MinorAxis) / MinorRadius;
            return x * x + y * y < 1;
        }
        public override Interval GetInterval() => new Interval(StartAngle, EndAngle, 1e-12);
        public override Point2d EvaluatePoint(double angle) => Center + MajorAxis * (MajorRadius * Math.Cos(angle)) + MinorAxis * (MinorRadius * Math.Sin(angle));
    }

    /// <summary>Polyline through its fit points; parameter i is vertex i.</summary>
    public partial class PolylineCurve2d : Curve2d
    {
        private readonly List<Point2d> vertices = new List<Point2d>();
        public PolylineCurve2d() { }
        public PolylineCurve2d(Point2dCollection points) { vertices.AddRange(points); }
        /// <summary>The curve approximated by chords no farther than approxEps from it.</summary>
        public PolylineCurve2d(Curve2d curve, double approxEps)
        {
            var iv = curve.GetInterval();
            for (int n = 2; ; n *= 2)
            {
                var ps = Enumerable.Range(0, n + 1).Select(i => curve.EvaluatePoint(iv.LowerBound + iv.Length * i / n)).ToList();
                bool fine = Enumerable.Range(0, n).All(i => (ps[i] + (ps[i + 1] - ps[i]) * 0.5).DistanceTo(curve.EvaluatePoint(iv.LowerBound + iv.Length * (i + 0.5) / n)) <= approxEps);
                if (fine || n >= 4096) { vertices.AddRange(ps); break; }
            }
        }
        public int Degree => 1;
        public double StartParameter => 0;
        public double EndParameter => Math.Max(0, vertices.Count - 1);
        public override Interval GetInterval() => new Interval(StartParameter, EndParameter, 1e-12);
        public override Point2d EvaluatePoint(double t)
        {
            int i = Math.Max(0, Math.Min(vertices.Count - 2, (int)Math.Floor(t)));
            return vertices[i] + (vertices[i + 1] - vertices[i]) * (t - i);
        }
    }

    /// <summary>Clamped cubic spline through the fit points, parameter = chord length.</summary>
    public partial class CubicSplineCurve2d : Curve2d
    {
        private readonly Point2d[] points;
        private readonly double[] knots;
        private readonly Vector2d[] tangents;
        public CubicSplineCurve2d(Point2dCollection fitPoints, Vector2d startDeriv, Vector2d endDeriv)
        {
            points = fitPoints.ToArray(); int n = points.Length - 1;
            knots = new double[n + 1];
            for (int i = 1; i <= n; i++) knots[i] = knots[i - 1] + points[i].DistanceTo(points[i - 1]);
            // Tridiagonal system for the tangents of a C2 spline with the given end tangents.
            tangents = new Vector2d[n + 1]; tangents[0] = startDeriv; tangents[n] = endDeriv;
            if (n > 1)
            {
                var a = new double[n + 1]; var b = new double[n + 1]; var c = new double[n + 1]; var d = new Vector2d[n + 1];
                for (int i = 1; i < n; i++)
                {
                    double h0 = knots[i] - knots[i - 1], h1 = knots[i + 1] - knots[i];
                    a[i] = 1 / h0; b[i] = 2 * (1 / h0 + 1 / h1); c[i] = 1 / h1;
                    d[i] = (points[i] - points[i - 1]) * (3 / (h0 * h0)) + (points[i + 1] - points[i]) * (3 / (h1 * h1));
                }
                d[1] = d[1] - startDeriv * a[1]; d[n - 1] = d[n - 1] - endDeriv * c[n - 1];
                for (int i = 2; i < n; i++) { double m = a[i] / b[i - 1]; b[i] -= m * c[i - 1]; d[i] = d[i] - d[i - 1] * m; }
                tangents[n - 1] = d[n - 1] * (1 / b[n - 1]);
                for (int i = n - 2; i >= 1; i--) tangents[i] = (d[i] - tangents[i + 1] * c[i]) * (1 / b[i]);
            }
        }
        public int Degree => 3;
        public override Interval GetInterval() => new Interval(knots[0], knots[knots.Length - 1], 1e-12);
        public override Point2d EvaluatePoint(double t)
        {
            int i = 0; while (i < knots.Length - 2 && t > knots[i + 1]) i++;
            double h = knots[i + 1] - knots[i], s = (t - knots[i]) / h;
            double h00 = 2 * s * s * s - 3 * s * s + 1, h10 = s * s * s - 2 * s * s + s, h01 = -2 * s * s * s + 3 * s * s, h11 = s * s * s - s * s;
            var p0 = points[i].GetAsVector(); var p1 = points[i + 1].GetAsVector();
            var v = p0 * h00 + tangents[i] * (h10 * h) + p1 * h01 + tangents[i + 1] * (h11 * h);
            return new Point2d(v.X, v.Y);
        }
    }

    public partial class Curve3d
    {
        public bool IsOn(Point3d point, ref double param) { param = GetParameterOf(point); return IsOn(point); }
        /// <summary>Points from one parameter to another, close enough that no chord strays more than approxEps.</summary>
        public PointOnCurve3d[] GetSamplePoints(double from, double to, double approxEps)
        {
            for (int n = 2; ; n *= 2)
            {
                var ts = Enumerable.Range(0, n + 1).Select(i => from + (to - from) * i / n).ToList();
                bool fine = Enumerable.Range(0, n).All(i =>
                {
                    var a = EvaluatePoint(ts[i]); var b = EvaluatePoint(ts[i + 1]);
                    return (a + (b - a) * 0.5).DistanceTo(EvaluatePoint((ts[i] + ts[i + 1]) / 2)) <= approxEps;
                });
                if (fine || n >= 4096) return ts.Select(t => new PointOnCurve3d(this, t)).ToArray();
            }
        }
    }

    public partial class PlanarEntity
    {
        /// <summary>Whether the point lies on the plane; the parameter pair given is not read.</summary>
        public bool IsOn(Point3d point, Point2d uvParam) => IsOn(point);
    }

    public partial class Plane
    {
        public Point3d EvaluatePoint(Point2d uv, int derivatives, ref Vector3dCollection derivs)
        {
            derivs = new Vector3dCollection(new[] { XAxisOf, YAxisOf });
            return EvaluatePoint(uv);
        }
    }

    /// <summary>A point on a surface with its (u, v) parameters.</summary>
    public partial class PointOnSurface
    {
        public PointOnSurface(Point3d point, Point2d parameter) { Point = point; Parameter = parameter; }
        public Point3d Point { get; }
        public Point2d Parameter { get; }
    }

    /// <summary>
    /// Cylinder about an axis: u runs along the axis over the height interval, v is the angle from
    /// the reference axis.
    /// </summary>
    public partial class Cylinder : Surface
    {
        public Cylinder(double radius, Point3d origin, Vector3d axisOfSymmetry, Vector3d refAxis, Interval height, double startAngle, double endAngle)
        {
            Radius = radius; Origin = origin; AxisOfSymmetry = axisOfSymmetry.GetNormal();
            RefAxis = refAxis.GetNormal(); Height = height; StartAngle = startAngle; EndAngle = endAngle;
        }
        public double Radius { get; }
        public Point3d Origin { get; }
        public Vector3d AxisOfSymmetry { get; }
        public Vector3d RefAxis { get; }
        public Interval Height { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }
        public Interval GetAngles() => new Interval(StartAngle, EndAngle, 1e-12);
        private Vector3d Radial(double angle) => RefAxis * Math.Cos(angle) + AxisOfSymmetry.CrossProduct(RefAxis) * Math.Sin(angle);
        public Point3d EvaluatePoint(Point2d uv) => Origin + AxisOfSymmetry * uv.X + Radial(uv.Y) * Radius;
        public Point3d EvaluatePoint(Point2d uv, int derivatives, ref Vector3dCollection derivs, ref Vector3d normal)
        {
            derivs = new Vector3dCollection(new[] { AxisOfSymmetry, Radial(uv.Y + Math.PI / 2) * Radius });
            normal = Radial(uv.Y);
            return EvaluatePoint(uv);
        }
        private Point2d ClosestParameter(Point3d point)
        {
            var v = point - Origin; double u = Math.Max(Height.LowerBound, Math.Min(Height.UpperBound, v.DotProduct(AxisOfSymmetry)));
            var across = v - AxisOfSymmetry * v.DotProduct(AxisOfSymmetry);
            double a = Math.Atan2(across.DotProduct(AxisOfSymmetry.CrossProduct(RefAxis)), across.DotProduct(RefAxis));
            if (a < StartAngle) a += 2 * Math.PI;
            return new Point2d(u, Math.Min(a, EndAngle));
        }
        public Point3d ClosestPointTo(Point3d point) => EvaluatePoint(ClosestParameter(point));
        public double DistanceTo(Point3d point) => point.DistanceTo(ClosestPointTo(point));
        public PointOnSurface GetClosestPointTo(Point3d point) { var uv = ClosestParameter(point); return new PointOnSurface(EvaluatePoint(uv), uv); }
    }
}
