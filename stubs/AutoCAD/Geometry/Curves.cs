// Stand-in for the AutoCAD host's API: geometric entities and curves (Autodesk.AutoCAD.Geometry).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.Geometry
{
    public abstract partial class Entity3d : Runtime.RXObject
    {
        public virtual Entity3d TransformBy(Matrix3d m) => this;
        public Entity3d TranslateBy(Vector3d v) => TransformBy(Matrix3d.Displacement(v));
        public Entity3d RotateBy(double angle, Vector3d axis, Point3d center) => TransformBy(Matrix3d.Rotation(angle, axis, center));
        public Entity3d Mirror(Plane plane) => TransformBy(Matrix3d.Mirroring(plane));
        public Entity3d ScaleBy(double f, Point3d center) => TransformBy(Matrix3d.Scaling(f, center));
        public virtual bool IsOn(Point3d p) => IsOn(p, Tolerance.Global);
        public virtual bool IsOn(Point3d p, Tolerance t) => false;
    }

    public abstract partial class Entity2d : Runtime.RXObject
    {
        public virtual Entity2d TransformBy(Matrix2d m) => this;
        public Entity2d TranslateBy(Vector2d v) => TransformBy(Matrix2d.Displacement(v));
        public Entity2d RotateBy(double angle, Point2d center) => TransformBy(Matrix2d.Rotation(angle, center));
        public Entity2d ScaleBy(double f, Point2d center) => TransformBy(Matrix2d.Scaling(f, center));
        public Entity2d Mirror(Line2d line) => TransformBy(Matrix2d.Mirroring(line));
    }

    public partial class PointEntity3d : Entity3d
    {
        public Point3d Point3d { get; protected set; }
    }

    public partial class BoundBlock3d : Entity3d
    {
        public BoundBlock3d() { }
        public BoundBlock3d(Point3d min, Point3d max) { this.min = min; this.max = max; }
        private Point3d min, max;
        public Point3d GetMinimumPoint() => min;
        public Point3d GetMaximumPoint() => max;
        public bool Contains(Point3d p) => p.X >= min.X && p.Y >= min.Y && p.Z >= min.Z
            && p.X <= max.X && p.Y <= max.Y && p.Z <= max.Z;
        public BoundBlock3d Extend(Point3d p)
        {
            min = new Point3d(Math.Min(p.X, min.X), Math.Min(p.Y, min.Y), Math.Min(p.Z, min.Z));
            max = new Point3d(Math.Max(p.X, max.X), Math.Max(p.Y, max.Y), Math.Max(p.Z, max.Z));
            return this;
        }
    }

    /// <summary>A curve evaluated by parameter; curves that are not lines or arcs are handled numerically.</summary>
    public abstract partial class Curve3d : Entity3d
    {
        public abstract Point3d EvaluatePoint(double param);
        public abstract Interval GetInterval();
        public virtual Point3d StartPoint => EvaluatePoint(GetInterval().LowerBound);
        public virtual Point3d EndPoint => EvaluatePoint(GetInterval().UpperBound);
        public virtual bool IsClosed() => StartPoint.IsEqualTo(EndPoint);
        public virtual bool IsClosed(Tolerance t) => StartPoint.IsEqualTo(EndPoint, t);
        public virtual bool IsPlanar(ref Plane plane)
        {
            var pts = Samples(64).ToList();
            plane = null;
            for (int i = 1; i < pts.Count; i++)
                for (int j = i + 1; j < pts.Count; j++)
                {
                    var n = (pts[i] - pts[0]).CrossProduct(pts[j] - pts[0]);
                    if (n.Length > 1e-9)
                    {
                        var pl = new Plane(pts[0], n);
                        if (pts.All(p => Math.Abs(pl.DistanceTo(p)) < 1e-6)) { plane = pl; return true; }
                        return false;
                    }
                }
            return false;
        }
        public virtual bool IsLinear(ref Line3d line)
        {
            line = new Line3d(StartPoint, EndPoint);
            var l = line;
            return !StartPoint.IsEqualTo(EndPoint) && Samples(32).All(p => l.GetDistanceTo(p) < 1e-6);
        }
        internal IEnumerable<Point3d> Samples(int n)
        {
            var iv = GetInterval();
            for (int i = 0; i <= n; i++) yield return EvaluatePoint(iv.LowerBound + iv.Length * i / n);
        }
        public virtual Vector3d[] GetDerivatives(double param, int order)
        {
            double h = Math.Max(1e-7, Math.Abs(GetInterval().Length) * 1e-7);
            var p0 = EvaluatePoint(param - h); var p1 = EvaluatePoint(param + h);
            return new[] { EvaluatePoint(param).GetAsVector(), (p1 - p0) / (2 * h) };
        }
        public virtual double GetLength(double from, double to) => GetLength(from, to, 1e-9);
        public virtual double GetLength(double from, double to, double tol)
        {
            const int n = 512; double s = 0; var prev = EvaluatePoint(from);
            for (int i = 1; i <= n; i++) { var p = EvaluatePoint(from + (to - from) * i / n); s += prev.DistanceTo(p); prev = p; }
            return s;
        }
        public double GetLength() { var iv = GetInterval(); return GetLength(iv.LowerBound, iv.UpperBound); }
        public virtual double GetParameterAtLength(double start, double length, bool forward, double tol)
        {
            var iv = GetInterval(); double lo = start, hi = forward ? iv.UpperBound : iv.LowerBound;
            for (int i = 0; i < 100; i++)
            {
                double mid = (lo + hi) / 2;
                if (Math.Abs(GetLength(Math.Min(start, mid), Math.Max(start, mid))) < length) lo = mid; else hi = mid;
            }
            return (lo + hi) / 2;
        }
        public virtual double GetParameterOf(Point3d p) => GetClosestParam(p);
        public virtual double GetParameterOf(Point3d p, Tolerance t) => GetClosestParam(p);
        protected virtual double GetClosestParam(Point3d p)
        {
            var iv = GetInterval(); const int n = 400; double best = iv.LowerBound, bd = double.MaxValue;
            for (int i = 0; i <= n; i++)
            {
                double t = iv.LowerBound + iv.Length * i / n; double d = EvaluatePoint(t).DistanceTo(p);
                if (d < bd) { bd = d; best = t; }
            }
            double step = iv.Length / n;
            for (int k = 0; k < 60; k++)
            {
                double a = Math.Max(iv.LowerBound, best - step), b = Math.Min(iv.UpperBound, best + step);
                double da = EvaluatePoint(a).DistanceTo(p), db = EvaluatePoint(b).DistanceTo(p);
                if (da < bd) { bd = da; best = a; } else if (db < bd) { bd = db; best = b; } else step /= 2;
            }
            return best;
        }
        public virtual PointOnCurve3d GetClosestPointTo(Point3d p) => new PointOnCurve3d(this, GetClosestParam(p));
        public virtual PointOnCurve3d GetClosestPointTo(Point3d p, Tolerance t) => GetClosestPointTo(p);
        public virtual PointOnCurve3d[] GetClosestPointTo(Curve3d other)
        {
            var iv = other.GetInterval(); double best = iv.LowerBound, bd = double.MaxValue;
            for (int i = 0; i <= 400; i++)
            {
                double t = iv.LowerBound + iv.Length * i / 400; var q = other.EvaluatePoint(t);
                double d = EvaluatePoint(GetClosestParam(q)).DistanceTo(q);
                if (d < bd) { bd = d; best = t; }
            }
            var qq = other.EvaluatePoint(best);
            return new[] { new PointOnCurve3d(this, GetClosestParam(qq)), new PointOnCurve3d(other, best) };
        }
        public virtual double GetDistanceTo(Point3d p) => EvaluatePoint(GetClosestParam(p)).DistanceTo(p);
        public virtual double GetDistanceTo(Point3d p, Tolerance t) => GetDistanceTo(p);
        public virtual double GetDistanceTo(Curve3d other) { var r = GetClosestPointTo(other); return r[0].Point.DistanceTo(r[1].Point); }
        public override bool IsOn(Point3d p, Tolerance t) => GetDistanceTo(p) <= Math.Max(t.EqualPoint, 1e-8);
        public virtual bool IsOn(double param) => GetInterval().Contains(param);
        public virtual Point3d[] GetSamplePoints(int n) => Samples(Math.Max(1, n - 1)).ToArray();
        public virtual BoundBlock3d BoundBlock => BoundingBox;
        public virtual BoundBlock3d BoundingBox
        {
            get
            {
                var pts = Samples(256).ToList();
                var b = new BoundBlock3d(pts[0], pts[0]);
                foreach (var p in pts) b.Extend(p);
                return b;
            }
        }
        public virtual BoundBlock3d GetBoundBlock() => BoundingBox;
        public virtual BoundBlock3d OrthoBoundBlock => BoundingBox;
        public virtual Curve3d GetReverseParameterCurve() => new PolylineCurve3d(new Point3dCollection(Samples(256).Reverse().ToArray()));
        public virtual Curve3d[] GetSplitCurves(double param)
        {
            var iv = GetInterval();
            return new Curve3d[] { GetTrimmedCurve(iv.LowerBound, param), GetTrimmedCurve(param, iv.UpperBound) };
        }
        public virtual Curve3d GetTrimmedCurve(double from, double to)
        {
            var pts = new List<Point3d>();
            for (int i = 0; i <= 256; i++) pts.Add(EvaluatePoint(from + (to - from) * i / 256));
            return new PolylineCurve3d(new Point3dCollection(pts.ToArray()));
        }
        public virtual Curve3d Orthoproject(Plane plane) => new PolylineCurve3d(new Point3dCollection(Samples(256).Select(p => p.OrthoProject(plane)).ToArray()));
        public virtual Curve3d Project(Plane plane, Vector3d dir) => new PolylineCurve3d(new Point3dCollection(Samples(256).Select(p => p.Project(plane, dir)).ToArray()));
        public virtual PointOnCurve3d[] ProjectOnToSurface(Surface s) => new PointOnCurve3d[0];
        public virtual Curve3d[] GetOffsetCurves(double distance) => new Curve3d[0];
    }

    public abstract partial class Curve2d : Entity2d
    {
        public abstract Point2d EvaluatePoint(double param);
        public abstract Interval GetInterval();
        public virtual Point2d StartPoint => EvaluatePoint(GetInterval().LowerBound);
        public virtual Point2d EndPoint => EvaluatePoint(GetInterval().UpperBound);
        public virtual double GetLength(double from, double to)
        {
            const int n = 512; double s = 0; var prev = EvaluatePoint(from);
            for (int i = 1; i <= n; i++) { var p = EvaluatePoint(from + (to - from) * i / n); s += prev.DistanceTo(p); prev = p; }
            return s;
        }
        public virtual double GetDistanceTo(Point2d p) => p.DistanceTo(GetClosestPointTo(p).Point);
        public virtual PointOnCurve2d GetClosestPointTo(Point2d p)
        {
            var iv = GetInterval(); double best = iv.LowerBound, bd = double.MaxValue;
            for (int i = 0; i <= 400; i++)
            {
                double t = iv.LowerBound + iv.Length * i / 400; double d = EvaluatePoint(t).DistanceTo(p);
                if (d < bd) { bd = d; best = t; }
            }
            return new PointOnCurve2d(this, best);
        }
        public virtual bool IsOn(Point2d p) => GetDistanceTo(p) <= Math.Max(Tolerance.Global.EqualPoint, 1e-8);
        public virtual bool IsOn(Point2d p, Tolerance t) => GetDistanceTo(p) <= Math.Max(t.EqualPoint, 1e-8);
        public virtual double GetParameterOf(Point2d p) => GetClosestPointTo(p).Parameter;
        public Point2d[] IntersectWith(Curve2d other) => IntersectWith(other, Tolerance.Global);
        public Point2d[] IntersectWith(Curve2d other, Tolerance t)
        {
            var x = new CurveCurveIntersector2d(this, other, t);
            var r = new Point2d[x.NumberOfIntersectionPoints];
            for (int i = 0; i < r.Length; i++) r[i] = x.GetIntersectionPoint(i);
            return r.Length == 0 ? null : r;
        }
    }

    public partial class PointOnCurve3d : PointEntity3d
    {
        public PointOnCurve3d() { }
        public PointOnCurve3d(Curve3d curve, double param) { Curve = curve; Parameter = param; }
        public Curve3d Curve { get; set; }
        public double Parameter { get; set; }
        public Point3d Point => Curve.EvaluatePoint(Parameter);
        public Point3d GetPoint() => Point;
        public Point3d GetPoint(double param) => Curve.EvaluatePoint(param);
        public Vector3d GetDerivative(int order) => Curve.GetDerivatives(Parameter, order)[Math.Min(order, 1)];
        public Vector3d GetDerivative(int order, double param) => Curve.GetDerivatives(param, order)[Math.Min(order, 1)];
    }

    public partial class PointOnCurve2d
    {
        public PointOnCurve2d(Curve2d curve, double param) { Curve = curve; Parameter = param; }
        public Curve2d Curve { get; }
        public double Parameter { get; }
        public Point2d Point => Curve.EvaluatePoint(Parameter);
        public Point2d GetPoint() => Point;
    }

    public abstract partial class LinearEntity3d : Curve3d
    {
        protected LinearEntity3d() { }
        protected LinearEntity3d(Point3d p, Vector3d dir) { PointOnLine = p; Direction = dir; }
        public Point3d PointOnLine { get; protected set; }
        public Vector3d Direction { get; protected set; }
        protected virtual double Lower => double.NegativeInfinity;
        protected virtual double Upper => double.PositiveInfinity;
        public override Interval GetInterval() => new Interval(Lower, Upper, 1e-12);
        public override Point3d EvaluatePoint(double t) => PointOnLine + Direction * t;
        public override double GetLength(double from, double to) => Math.Abs(to - from) * Direction.Length;
        public override double GetLength(double from, double to, double tol) => GetLength(from, to);
        public override bool IsLinear(ref Line3d line) { line = new Line3d(PointOnLine, Direction); return true; }
        public override bool IsPlanar(ref Plane plane) { plane = new Plane(PointOnLine, Direction.GetPerpendicularVector()); return true; }
        public override Vector3d[] GetDerivatives(double param, int order) => new[] { EvaluatePoint(param).GetAsVector(), Direction, new Vector3d() };
        protected override double GetClosestParam(Point3d p)
        {
            double t = (p - PointOnLine).DotProduct(Direction) / Direction.LengthSqrd;
            return Math.Max(Lower, Math.Min(Upper, t));
        }
        public Line3d GetLine() => new Line3d(PointOnLine, Direction);
        public Plane GetPerpendicularPlane(Point3d p) => new Plane(p, Direction);
        public bool IsParallelTo(LinearEntity3d l) => Direction.IsParallelTo(l.Direction);
        public bool IsParallelTo(LinearEntity3d l, Tolerance t) => Direction.IsParallelTo(l.Direction, t);
        public bool IsParallelTo(PlanarEntity pl) => Direction.IsPerpendicularTo(pl.Normal);
        public bool IsPerpendicularTo(LinearEntity3d l) => Direction.IsPerpendicularTo(l.Direction);
        public bool IsPerpendicularTo(LinearEntity3d l, Tolerance t) => Direction.IsPerpendicularTo(l.Direction, t);
        public bool IsPerpendicularTo(PlanarEntity pl) => Direction.IsParallelTo(pl.Normal);
        public bool IsColinearTo(LinearEntity3d l) => IsColinearTo(l, Tolerance.Global);
        public bool IsColinearTo(LinearEntity3d l, Tolerance t) => IsParallelTo(l, t) && GetLine().GetDistanceTo(l.PointOnLine) <= Math.Max(t.EqualPoint, 1e-9);
        public bool IsCoplanarWith(LinearEntity3d l, out Plane plane)
        {
            var n = Direction.CrossProduct(l.Direction);
            if (n.IsZeroLength()) n = Direction.CrossProduct(l.PointOnLine - PointOnLine);
            plane = n.IsZeroLength() ? new Plane(PointOnLine, Direction.GetPerpendicularVector()) : new Plane(PointOnLine, n);
            return Math.Abs(plane.DistanceTo(l.PointOnLine)) < 1e-9;
        }
        public Point3d[] IntersectWith(LinearEntity3d other) => IntersectWith(other, Tolerance.Global);
        public Point3d[] IntersectWith(LinearEntity3d other, Tolerance tol)
        {
            var d1 = Direction; var d2 = other.Direction; var r = PointOnLine - other.PointOnLine;
            double a = d1.DotProduct(d1), b = d1.DotProduct(d2), c = d2.DotProduct(d2), d = d1.DotProduct(r), e = d2.DotProduct(r);
            double den = a * c - b * b;
            if (Math.Abs(den) < 1e-20 * a * c) return null;
            double s = (b * e - c * d) / den, t = (a * e - b * d) / den;
            var p = EvaluatePoint(s); var q = other.EvaluatePoint(t);
            double eps = Math.Max(tol.EqualPoint, 1e-9);
            if (p.DistanceTo(q) > eps) return null;
            if (!InRange(s, eps / Direction.Length) || !other.InRange(t, eps / other.Direction.Length)) return null;
            return new[] { p };
        }
        public Point3d[] IntersectWith(PlanarEntity plane) => IntersectWith(plane, Tolerance.Global);
        public Point3d[] IntersectWith(PlanarEntity plane, Tolerance tol)
        {
            var pl = plane.GetPlane(); double dn = Direction.DotProduct(pl.Normal);
            if (Math.Abs(dn) < 1e-15) return null;
            double t = (pl.PointOnPlane - PointOnLine).DotProduct(pl.Normal) / dn;
            if (!InRange(t, 1e-12)) return null;
            return new[] { EvaluatePoint(t) };
        }
        internal bool InRange(double t, double eps) => t >= Lower - eps && t <= Upper + eps;
        public override Entity3d TransformBy(Matrix3d m)
        {
            var p = m.Apply(PointOnLine); var q = m.Apply(PointOnLine + Direction);
            PointOnLine = p; Direction = q - p; return this;
        }
    }

    public partial class Line3d : LinearEntity3d
    {
        public Line3d() : base(Point3d.Origin, Vector3d.XAxis) { }
        public Line3d(Point3d p, Vector3d dir) : base(p, dir) { }
        public Line3d(Point3d p1, Point3d p2) : base(p1, p2 - p1) { }
        public Line3d Set(Point3d p1, Point3d p2) { PointOnLine = p1; Direction = p2 - p1; return this; }
        public Line3d Set(Point3d p, Vector3d dir) { PointOnLine = p; Direction = dir; return this; }
    }

    public partial class LineSegment3d : LinearEntity3d
    {
        public LineSegment3d() : base(Point3d.Origin, Vector3d.XAxis) { }
        public LineSegment3d(Point3d p1, Point3d p2) : base(p1, p2 - p1) { }
        public LineSegment3d(Point3d p, Vector3d v) : base(p, v) { }
        protected override double Lower => 0;
        protected override double Upper => 1;
        public override Point3d StartPoint => PointOnLine;
        public override Point3d EndPoint => PointOnLine + Direction;
        public Point3d MidPoint => PointOnLine + Direction * 0.5;
        public double Length => Direction.Length;
        public LineSegment3d Set(Point3d p1, Point3d p2) { PointOnLine = p1; Direction = p2 - p1; return this; }
        public Plane GetBisector() => new Plane(MidPoint, Direction);
    }

    public partial class Ray3d : LinearEntity3d
    {
        public Ray3d() : base(Point3d.Origin, Vector3d.XAxis) { }
        public Ray3d(Point3d p1, Point3d p2) : base(p1, p2 - p1) { }
        public Ray3d(Point3d p, Vector3d dir) : base(p, dir) { }
        protected override double Lower => 0;
    }

    public abstract partial class LinearEntity2d : Curve2d
    {
        protected LinearEntity2d(Point2d p, Vector2d dir) { PointOnLine = p; Direction = dir; }
        public Point2d PointOnLine { get; protected set; }
        public Vector2d Direction { get; protected set; }
        protected virtual double Lower => double.NegativeInfinity;
        protected virtual double Upper => double.PositiveInfinity;
        public override Interval GetInterval() => new Interval(Lower, Upper, 1e-12);
        public override Point2d EvaluatePoint(double t) => PointOnLine + Direction * t;
        internal double ClosestParam(Point2d p) => Math.Max(Lower, Math.Min(Upper, (p - PointOnLine).DotProduct(Direction) / Direction.LengthSqrd));
        public override PointOnCurve2d GetClosestPointTo(Point2d p) => new PointOnCurve2d(this, ClosestParam(p));
        public override double GetLength(double from, double to) => Math.Abs(to - from) * Direction.Length;
        public bool IsParallelTo(LinearEntity2d l) => Direction.IsParallelTo(l.Direction);
        public bool IsParallelTo(LinearEntity2d l, Tolerance t) => Direction.IsParallelTo(l.Direction, t);
        public bool IsPerpendicularTo(LinearEntity2d l) => Direction.IsPerpendicularTo(l.Direction);
        public bool IsColinearTo(LinearEntity2d l) => IsParallelTo(l) && new Line2d(PointOnLine, Direction).GetDistanceTo(l.PointOnLine) < 1e-9;
        public Line2d GetLine() => new Line2d(PointOnLine, Direction);
        internal bool InRange(double t, double eps) => t >= Lower - eps && t <= Upper + eps;
        internal Point2d MirrorPoint(Point2d p) { var c = new Line2d(PointOnLine, Direction).EvaluatePoint((p - PointOnLine).DotProduct(Direction) / Direction.LengthSqrd); return c + (c - p); }
    }

    public partial class Line2d : LinearEntity2d
    {
        public Line2d() : base(Point2d.Origin, Vector2d.XAxis) { }
        public Line2d(Point2d p1, Point2d p2) : base(p1, p2 - p1) { }
        public Line2d(Point2d p, Vector2d dir) : base(p, dir) { }
    }

    public partial class LineSegment2d : LinearEntity2d
    {
        public LineSegment2d() : base(Point2d.Origin, Vector2d.XAxis) { }
        public LineSegment2d(Point2d p1, Point2d p2) : base(p1, p2 - p1) { }
        protected override double Lower => 0;
        protected override double Upper => 1;
        public override Point2d StartPoint => PointOnLine;
        public override Point2d EndPoint => PointOnLine + Direction;
        public Point2d MidPoint => PointOnLine + Direction * 0.5;
        public double Length => Direction.Length;
    }

    public partial class Ray2d : LinearEntity2d
    {
        public Ray2d(Point2d p, Vector2d dir) : base(p, dir) { }
        protected override double Lower => 0;
    }

    public partial class CircularArc2d : Curve2d
    {
        public CircularArc2d(Point2d center, double radius) : this(center, radius, 0, 2 * Math.PI) { }
        public CircularArc2d(Point2d center, double radius, double start, double end) { Center = center; Radius = radius; StartAngle = start; EndAngle = end; }
        public Point2d Center { get; private set; }
        public double Radius { get; private set; }
        public double StartAngle { get; private set; }
        public double EndAngle { get; private set; }
        public override Interval GetInterval() => new Interval(StartAngle, EndAngle, 1e-12);
        public override Point2d EvaluatePoint(double a) => Center + new Vector2d(Math.Cos(IsClockWise ? -a : a), Math.Sin(IsClockWise ? -a : a)) * Radius;
    }

    public partial class CurveCurveIntersector2d
    {
        private readonly List<Point2d> points = new List<Point2d>();
        public CurveCurveIntersector2d(Curve2d a, Curve2d b) : this(a, b, Tolerance.Global) { }
        public CurveCurveIntersector2d(Curve2d a, Curve2d b, Tolerance t)
        {
            Curve1 = a; Curve2 = b; Tolerance = t;
            if (a is LinearEntity2d la && b is LinearEntity2d lb)
            {
                var d1 = la.Direction; var d2 = lb.Direction; double den = d1.X * d2.Y - d1.Y * d2.X;
                if (Math.Abs(den) > 1e-20)
                {
                    var r = lb.PointOnLine - la.PointOnLine;
                    double s = (r.X * d2.Y - r.Y * d2.X) / den, u = (r.X * d1.Y - r.Y * d1.X) / den;
                    if (la.InRange(s, 1e-12) && lb.InRange(u, 1e-12)) points.Add(la.EvaluatePoint(s));
                }
            }
            else
            {
                var pa = Polyline(a); var pb = Polyline(b);
                for (int i = 0; i + 1 < pa.Count; i++)
                    for (int j = 0; j + 1 < pb.Count; j++)
                    {
                        var x = new CurveCurveIntersector2d(new LineSegment2d(pa[i], pa[i + 1]), new LineSegment2d(pb[j], pb[j + 1]), t);
                        if (x.NumberOfIntersectionPoints > 0 && !points.Any(p => p.DistanceTo(x.points[0]) < 1e-6)) points.Add(x.points[0]);
                    }
            }
        }
        private static List<Point2d> Polyline(Curve2d c)
        {
            if (c is LinearEntity2d l) { var iv = l.GetInterval(); double lo = double.IsInfinity(iv.LowerBound) ? -1e7 : iv.LowerBound, hi = double.IsInfinity(iv.UpperBound) ? 1e7 : iv.UpperBound; return new List<Point2d> { l.EvaluatePoint(lo), l.EvaluatePoint(hi) }; }
            var v = c.GetInterval(); var r = new List<Point2d>();
            for (int i = 0; i <= 720; i++) r.Add(c.EvaluatePoint(v.LowerBound + v.Length * i / 720));
            return r;
        }
        public int NumberOfIntersectionPoints => points.Count;
        public Point2d GetIntersectionPoint(int i) => points[i];
    }

    public partial class CurveCurveIntersector3d
    {
        private readonly List<Point3d> points = new List<Point3d>();
        private readonly List<double[]> parameters = new List<double[]>();
        public CurveCurveIntersector3d(Curve3d a, Curve3d b, Vector3d planeNormal) : this(a, b, planeNormal, Tolerance.Global) { }
        public CurveCurveIntersector3d(Curve3d a, Curve3d b, Vector3d planeNormal, Tolerance t)
        {
            PlaneNormal = planeNormal; Tolerance = t;
            Curve1 = a; Curve2 = b;
            var la = Linear(a); var lb = Linear(b);
            double eps = Math.Max(t.EqualPoint, 1e-9);
            foreach (var sa in la)
                foreach (var sb in lb)
                {
                    var r = sa.IntersectWith(sb, t);
                    if (r != null && !points.Any(p => p.DistanceTo(r[0]) < Math.Max(eps, 1e-6)))
                    {
                        points.Add(r[0]);
                        parameters.Add(new[] { a.GetParameterOf(r[0]), b.GetParameterOf(r[0]) });
                    }
                }
        }
        private static List<LinearEntity3d> Linear(Curve3d c)
        {
            if (c is LinearEntity3d l) return new List<LinearEntity3d> { l };
            if (c is PolylineCurve3d pl) return pl.Segments();
            var iv = c.GetInterval(); var pts = new List<Point3d>();
            for (int i = 0; i <= 720; i++) pts.Add(c.EvaluatePoint(iv.LowerBound + iv.Length * i / 720));
            return new PolylineCurve3d(new Point3dCollection(pts.ToArray())).Segments();
        }
        public Curve3d Curve1 { get; }
        public Curve3d Curve2 { get; }
        public int NumberOfIntersectionPoints => points.Count;
        public Point3d GetIntersectionPoint(int i) => points[i];
    }

    public partial class PlanarEntity : Surface
    {
        protected PlanarEntity() { }
        protected PlanarEntity(Point3d origin, Vector3d normal) { PointOnPlane = origin; Normal = normal.GetNormal(); }
        public Point3d PointOnPlane { get; protected set; }
        public Vector3d Normal { get; protected set; }
        public virtual Plane GetPlane() => this as Plane ?? new Plane(PointOnPlane, Normal);
        internal Vector3d XAxisOf => Normal.GetPerpendicularVector();
        internal Vector3d YAxisOf => Normal.CrossProduct(XAxisOf).GetNormal();
        public Point3d ClosestPointTo(Point3d p) => p - Normal * (p - PointOnPlane).DotProduct(Normal);
        public double DistanceTo(Point3d p) => Math.Abs((p - PointOnPlane).DotProduct(Normal));
        public double SignedDistanceTo(Point3d p) => (p - PointOnPlane).DotProduct(Normal);
        public override bool IsOn(Point3d p, Tolerance t) => DistanceTo(p) <= Math.Max(t.EqualPoint, 1e-9);
        public bool IsParallelTo(PlanarEntity o) => Normal.IsParallelTo(o.Normal);
        public bool IsParallelTo(LinearEntity3d l) => Normal.IsPerpendicularTo(l.Direction);
        public bool IsPerpendicularTo(PlanarEntity o) => Normal.IsPerpendicularTo(o.Normal);
        public bool IsPerpendicularTo(LinearEntity3d l) => Normal.IsParallelTo(l.Direction);
        public bool IsCoplanarTo(PlanarEntity o) => IsParallelTo(o) && DistanceTo(o.PointOnPlane) < 1e-9;
        public Point3d[] IntersectWith(LinearEntity3d l) => l.IntersectWith(this);
        public Point3d[] IntersectWith(LinearEntity3d l, Tolerance t) => l.IntersectWith(this, t);
        public Line3d IntersectWith(PlanarEntity o)
        {
            var dir = Normal.CrossProduct(o.Normal);
            if (dir.IsZeroLength()) return null;
            double d1 = Normal.DotProduct(PointOnPlane.GetAsVector()), d2 = o.Normal.DotProduct(o.PointOnPlane.GetAsVector());
            var p = ((o.Normal.CrossProduct(dir)) * d1 + (dir.CrossProduct(Normal)) * d2) / dir.LengthSqrd;
            return new Line3d(p.ToPoint(), dir);
        }
        public PlanarEquationCoefficients GetCoefficients() =>
            new PlanarEquationCoefficients(Normal.X, Normal.Y, Normal.Z, -Normal.DotProduct(PointOnPlane.GetAsVector()));
        public CoordinateSystem3d GetCoordinateSystem() => new CoordinateSystem3d(PointOnPlane, XAxisOf, YAxisOf);
        public override Entity3d TransformBy(Matrix3d m)
        {
            var p = m.Apply(PointOnPlane); var x = m.Apply(XAxisOf); var y = m.Apply(YAxisOf);
            PointOnPlane = p; Normal = x.CrossProduct(y).GetNormal(); return this;
        }
    }

    public partial class Plane : PlanarEntity
    {
        public Plane() : base(Point3d.Origin, Vector3d.ZAxis) { }
        public Plane(Point3d origin, Vector3d normal) : base(origin, normal) { }
        public Plane(Point3d origin, Vector3d uAxis, Vector3d vAxis) : base(origin, uAxis.CrossProduct(vAxis)) { }
        public Plane(Point3d p1, Point3d p2, Point3d p3) : base(p1, (p2 - p1).CrossProduct(p3 - p1)) { }
        public Plane(double a, double b, double c, double d) : base(new Point3d(a, b, c) * (-d / (a * a + b * b + c * c)), new Vector3d(a, b, c)) { }
        public void Set(Point3d origin, Vector3d normal) { PointOnPlane = origin; Normal = normal.GetNormal(); }
        public static Plane FromPoints(Point3d p1, Point3d p2, Point3d p3) => new Plane(p1, p2, p3);
    }

    public partial class Surface : Entity3d
    {
    }

    public partial class Point3dCollection : List<Point3d>, IDisposable
    {
        public Point3dCollection() { }
        public Point3dCollection(Point3d[] points) : base(points) { }
        public new int Add(Point3d p) { base.Add(p); return Count - 1; }
        public new int IndexOf(Point3d p) => base.IndexOf(p);
        public void Dispose() { }
    }

    public partial class Point2dCollection : List<Point2d>, IDisposable
    {
        public Point2dCollection() { }
        public Point2dCollection(Point2d[] points) : base(points) { }
        public new int Add(Point2d p) { base.Add(p); return Count - 1; }
        public void Dispose() { }
    }

    public partial class Vector3dCollection : List<Vector3d>, IDisposable
    {
        public Vector3dCollection() { }
        public Vector3dCollection(Vector3d[] vectors) : base(vectors) { }
        public new int Add(Vector3d v) { base.Add(v); return Count - 1; }
        public void Dispose() { }
    }

    public partial class DoubleCollection : List<double>, IDisposable
    {
        public DoubleCollection() { }
        public DoubleCollection(double[] values) : base(values) { }
        public new int Add(double v) { base.Add(v); return Count - 1; }
        public void Dispose() { }
    }

    public partial class KnotCollection : List<double>, IDisposable
    {
        public KnotCollection() { }
        public new int Add(double v) { base.Add(v); return Count - 1; }
        public double Tolerance { get; set; }
        public void Dispose() { }
    }

    public partial struct CompositeParameter
    {
        public CompositeParameter(int index, double param) { SegmentIndex = index; LocalParameter = param; }
        public int SegmentIndex { get; }
        public double LocalParameter { get; }
    }
}
