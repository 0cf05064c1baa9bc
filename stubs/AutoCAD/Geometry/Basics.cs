// Stand-in for the AutoCAD host's API: points, vectors, matrices and tolerance (Autodesk.AutoCAD.Geometry).
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Tolerance
    {
        public Tolerance(double equalVector, double equalPoint) { EqualVector = equalVector; EqualPoint = equalPoint; }
        public double EqualVector { get; }
        public double EqualPoint { get; }
        public static Tolerance Global { get; set; } = new Tolerance(1e-12, 1e-10);
        public static Tolerance Ref => Global;
        public bool IsEqual(double a, double b) => Math.Abs(a - b) <= EqualPoint;
        public override string ToString() => "(" + EqualVector + "," + EqualPoint + ")";
    }

    public partial struct Scale2d
    {
        public Scale2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
    }

    public partial struct Scale3d
    {
        public Scale3d(double s) : this(s, s, s) { }
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public partial struct Point2d : IEquatable<Point2d>
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public Point2d(double[] xy) : this(xy[0], xy[1]) { }
        public double X { get; }
        public double Y { get; }
        public static Point2d Origin => new Point2d(0, 0);
        public double this[int i] => i == 0 ? X : Y;
        public double DistanceTo(Point2d p) => Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y));
        public Vector2d GetVectorTo(Point2d p) => new Vector2d(p.X - X, p.Y - Y);
        public Vector2d GetAsVector() => new Vector2d(X, Y);
        public Point3d Convert3d() => new Point3d(X, Y, 0);
        public Point3d Convert3d(Plane plane) => plane.PointOnPlane + plane.XAxisOf * X + plane.YAxisOf * Y;
        public Point3d Convert3d(PlanarEntity plane) => Convert3d(plane.GetPlane());
        public Point2d Add(Vector2d v) => this + v;
        public Point2d Subtract(Vector2d v) => this - v;
        public Point2d TransformBy(Matrix2d m) => m.Apply(this);
        public Point2d RotateBy(double angle, Point2d center)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle), dx = X - center.X, dy = Y - center.Y;
            return new Point2d(center.X + dx * c - dy * s, center.Y + dx * s + dy * c);
        }
        public Point2d Mirror(Line2d line) => line.MirrorPoint(this);
        public double[] ToArray() => new[] { X, Y };
        public bool IsEqualTo(Point2d p) => IsEqualTo(p, Tolerance.Global);
        public bool IsEqualTo(Point2d p, Tolerance t) => DistanceTo(p) <= t.EqualPoint;
        public static Point2d operator +(Point2d p, Vector2d v) => new Point2d(p.X + v.X, p.Y + v.Y);
        public static Point2d operator -(Point2d p, Vector2d v) => new Point2d(p.X - v.X, p.Y - v.Y);
        public static Vector2d operator -(Point2d a, Point2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Point2d operator *(Matrix2d m, Point2d p) => m.Apply(p);
        public static bool operator ==(Point2d a, Point2d b) => a.IsEqualTo(b);
        public static bool operator !=(Point2d a, Point2d b) => !a.IsEqualTo(b);
        public bool Equals(Point2d p) => X == p.X && Y == p.Y;
        public override bool Equals(object o) => o is Point2d p && Equals(p);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() << 1);
        public override string ToString() => "(" + X + "," + Y + ")";
        public string ToString(IFormatProvider provider) => "(" + X.ToString(provider) + "," + Y.ToString(provider) + ")";
    }

    public partial struct Vector2d : IEquatable<Vector2d>
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public Vector2d(double[] xy) : this(xy[0], xy[1]) { }
        public double X { get; }
        public double Y { get; }
        public static Vector2d XAxis => new Vector2d(1, 0);
        public static Vector2d YAxis => new Vector2d(0, 1);
        public double this[int i] => i == 0 ? X : Y;
        public double Length => Math.Sqrt(X * X + Y * Y);
        public double LengthSqrd => X * X + Y * Y;
        public double Angle { get { double a = Math.Atan2(Y, X); return a < 0 ? a + 2 * Math.PI : a; } }
        public Vector2d GetNormal() { double l = Length; return l == 0 ? this : new Vector2d(X / l, Y / l); }
        public Vector2d GetNormal(Tolerance t) => GetNormal();
        public Vector2d GetPerpendicularVector() => new Vector2d(-Y, X);
        public double DotProduct(Vector2d v) => X * v.X + Y * v.Y;
        public double GetAngleTo(Vector2d v)
        {
            double d = Length * v.Length;
            if (d == 0) return 0;
            return Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(v) / d)));
        }
        public bool IsParallelTo(Vector2d v) => IsParallelTo(v, Tolerance.Global);
        public bool IsParallelTo(Vector2d v, Tolerance t)
        {
            var a = GetNormal(); var b = v.GetNormal();
            return Math.Abs(a.X * b.Y - a.Y * b.X) <= t.EqualVector;
        }
        public bool IsPerpendicularTo(Vector2d v) => Math.Abs(GetNormal().DotProduct(v.GetNormal())) <= Tolerance.Global.EqualVector;
        public bool IsCodirectionalTo(Vector2d v) => IsParallelTo(v) && DotProduct(v) > 0;
        public bool IsZeroLength() => Length <= Tolerance.Global.EqualVector;
        public Vector2d RotateBy(double angle) { double c = Math.Cos(angle), s = Math.Sin(angle); return new Vector2d(X * c - Y * s, X * s + Y * c); }
        public Vector2d Negate() => -this;
        public Vector2d TransformBy(Matrix2d m) => m.Apply(this);
        public Vector3d Convert3d() => new Vector3d(X, Y, 0);
        public double[] ToArray() => new[] { X, Y };
        public bool IsEqualTo(Vector2d v) => IsEqualTo(v, Tolerance.Global);
        public bool IsEqualTo(Vector2d v, Tolerance t) => (this - v).Length <= t.EqualVector;
        public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.X + b.X, a.Y + b.Y);
        public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Vector2d operator -(Vector2d a) => new Vector2d(-a.X, -a.Y);
        public static Vector2d operator *(Vector2d a, double s) => new Vector2d(a.X * s, a.Y * s);
        public static Vector2d operator *(double s, Vector2d a) => new Vector2d(a.X * s, a.Y * s);
        public static Vector2d operator /(Vector2d a, double s) => new Vector2d(a.X / s, a.Y / s);
        public static bool operator ==(Vector2d a, Vector2d b) => a.IsEqualTo(b);
        public static bool operator !=(Vector2d a, Vector2d b) => !a.IsEqualTo(b);
        public bool Equals(Vector2d v) => X == v.X && Y == v.Y;
        public override bool Equals(object o) => o is Vector2d v && Equals(v);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() << 1);
        public override string ToString() => "(" + X + "," + Y + ")";
    }

    public partial struct Point3d : IEquatable<Point3d>
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3d(double[] xyz) : this(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0) { }
        public Point3d(Plane plane, Point2d p) : this() { this = p.Convert3d(plane); }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Point3d Origin => new Point3d(0, 0, 0);
        public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;
        public double DistanceTo(Point3d p) => (p - this).Length;
        public Vector3d GetVectorTo(Point3d p) => p - this;
        public Vector3d GetAsVector() => new Vector3d(X, Y, Z);
        public Point2d Convert2d(Plane plane)
        {
            var v = this - plane.PointOnPlane;
            return new Point2d(v.DotProduct(plane.XAxisOf), v.DotProduct(plane.YAxisOf));
        }
        public Point2d Convert2d(PlanarEntity plane) => Convert2d(plane.GetPlane());
        public Point3d Add(Vector3d v) => this + v;
        public Point3d Subtract(Vector3d v) => this - v;
        public Point3d MultiplyBy(double s) => new Point3d(X * s, Y * s, Z * s);
        public Point3d DivideBy(double s) => new Point3d(X / s, Y / s, Z / s);
        public Point3d TransformBy(Matrix3d m) => m.Apply(this);
        public Point3d RotateBy(double angle, Vector3d axis, Point3d center) => Matrix3d.Rotation(angle, axis, center).Apply(this);
        public Point3d ScaleBy(double s, Point3d center) => center + (this - center) * s;
        public Point3d Mirror(Plane plane) => Matrix3d.Mirroring(plane).Apply(this);
        public Point3d OrthoProject(Plane plane) => plane.ClosestPointTo(this);
        public Point3d Project(Plane plane, Vector3d dir)
        {
            double d = dir.DotProduct(plane.Normal);
            if (Math.Abs(d) < 1e-15) return OrthoProject(plane);
            double t = (plane.PointOnPlane - this).DotProduct(plane.Normal) / d;
            return this + dir * t;
        }
        public double[] ToArray() => new[] { X, Y, Z };
        public bool IsEqualTo(Point3d p) => IsEqualTo(p, Tolerance.Global);
        public bool IsEqualTo(Point3d p, Tolerance t) => DistanceTo(p) <= t.EqualPoint;
        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3d operator *(Point3d p, double s) => p.MultiplyBy(s);
        public static Point3d operator *(double s, Point3d p) => p.MultiplyBy(s);
        public static Point3d operator /(Point3d p, double s) => p.DivideBy(s);
        public static Point3d operator *(Matrix3d m, Point3d p) => m.Apply(p);
        public static bool operator ==(Point3d a, Point3d b) => a.IsEqualTo(b);
        public static bool operator !=(Point3d a, Point3d b) => !a.IsEqualTo(b);
        public bool Equals(Point3d p) => X == p.X && Y == p.Y && Z == p.Z;
        public override bool Equals(object o) => o is Point3d p && Equals(p);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() << 1) ^ (Z.GetHashCode() << 2);
        public override string ToString() => "(" + X + "," + Y + "," + Z + ")";
        public string ToString(IFormatProvider provider) => "(" + X.ToString(provider) + "," + Y.ToString(provider) + "," + Z.ToString(provider) + ")";
    }

    public partial struct Vector3d : IEquatable<Vector3d>
    {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Vector3d(double[] xyz) : this(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0) { }
        public Vector3d(Plane plane, Vector2d v) : this() { this = plane.XAxisOf * v.X + plane.YAxisOf * v.Y; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;
        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double LengthSqrd => X * X + Y * Y + Z * Z;
        public Vector3d GetNormal() { double l = Length; return l == 0 ? this : this / l; }
        public Vector3d GetNormal(Tolerance t) => GetNormal();
        public Vector3d Normal => GetNormal();
        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public double GetAngleTo(Vector3d v)
        {
            double d = Length * v.Length;
            if (d == 0) return 0;
            return Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(v) / d)));
        }
        public double GetAngleTo(Vector3d v, Vector3d reference)
        {
            double a = GetAngleTo(v);
            if (CrossProduct(v).DotProduct(reference) < 0) a = 2 * Math.PI - a;
            return a >= 2 * Math.PI ? 0 : a;
        }
        public Vector3d GetPerpendicularVector()
        {
            var n = GetNormal();
            var a = Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? YAxis.CrossProduct(n) : ZAxis.CrossProduct(n);
            return a.GetNormal();
        }
        public bool IsParallelTo(Vector3d v) => IsParallelTo(v, Tolerance.Global);
        public bool IsParallelTo(Vector3d v, Tolerance t) => GetNormal().CrossProduct(v.GetNormal()).Length <= t.EqualVector;
        public bool IsPerpendicularTo(Vector3d v) => IsPerpendicularTo(v, Tolerance.Global);
        public bool IsPerpendicularTo(Vector3d v, Tolerance t) => Math.Abs(GetNormal().DotProduct(v.GetNormal())) <= t.EqualVector;
        public bool IsCodirectionalTo(Vector3d v) => IsParallelTo(v) && DotProduct(v) > 0;
        public bool IsCodirectionalTo(Vector3d v, Tolerance t) => IsParallelTo(v, t) && DotProduct(v) > 0;
        public bool IsZeroLength() => Length <= Tolerance.Global.EqualVector;
        public bool IsZeroLength(Tolerance t) => Length <= t.EqualVector;
        public Vector3d Negate() => -this;
        public Vector3d MultiplyBy(double s) => this * s;
        public Vector3d DivideBy(double s) => this / s;
        public Vector3d Add(Vector3d v) => this + v;
        public Vector3d Subtract(Vector3d v) => this - v;
        public Vector3d TransformBy(Matrix3d m) => m.Apply(this);
        public Vector3d RotateBy(double angle, Vector3d axis) => Matrix3d.Rotation(angle, axis, Point3d.Origin).Apply(this);
        public Vector3d Mirror(Vector3d normal) { var n = normal.GetNormal(); return this - n * (2 * DotProduct(n)); }
        public Vector3d OrthoProject(Vector3d normal) { var n = normal.GetNormal(); return this - n * DotProduct(n); }
        public Vector3d OrthoProjectTo(Vector3d normal) => OrthoProject(normal);
        public Vector2d Convert2d(Plane plane) => new Vector2d(DotProduct(plane.XAxisOf), DotProduct(plane.YAxisOf));
        public Vector2d Convert2d(PlanarEntity plane) => Convert2d(plane.GetPlane());
        public double AngleOnPlane(Plane plane)
        {
            var v = Convert2d(plane);
            return v.Angle;
        }
        public double AngleOnPlane(PlanarEntity plane) => AngleOnPlane(plane.GetPlane());
        public Point3d ToPoint() => new Point3d(X, Y, Z);
        public double[] ToArray() => new[] { X, Y, Z };
        public bool IsEqualTo(Vector3d v) => IsEqualTo(v, Tolerance.Global);
        public bool IsEqualTo(Vector3d v, Tolerance t) => (this - v).Length <= t.EqualVector;
        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => new Vector3d(-a.X, -a.Y, -a.Z);
        public static Vector3d operator *(Vector3d a, double s) => new Vector3d(a.X * s, a.Y * s, a.Z * s);
        public static Vector3d operator *(double s, Vector3d a) => new Vector3d(a.X * s, a.Y * s, a.Z * s);
        public static Vector3d operator /(Vector3d a, double s) => new Vector3d(a.X / s, a.Y / s, a.Z / s);
        public static Vector3d operator *(Matrix3d m, Vector3d v) => m.Apply(v);
        public static bool operator ==(Vector3d a, Vector3d b) => a.IsEqualTo(b);
        public static bool operator !=(Vector3d a, Vector3d b) => !a.IsEqualTo(b);
        public bool Equals(Vector3d v) => X == v.X && Y == v.Y && Z == v.Z;
        public override bool Equals(object o) => o is Vector3d v && Equals(v);
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() << 1) ^ (Z.GetHashCode() << 2);
        public override string ToString() => "(" + X + "," + Y + "," + Z + ")";
    }

    public partial struct Matrix2d
    {
        private readonly double[] m; // row major 3x3
        public Matrix2d(double[] values) { m = (double[])values.Clone(); }
        private double[] M => m ?? new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 };
        public double this[int row, int col] => M[row * 3 + col];
        public static Matrix2d Identity => new Matrix2d(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 });
        public static Matrix2d Displacement(Vector2d v) => new Matrix2d(new double[] { 1, 0, v.X, 0, 1, v.Y, 0, 0, 1 });
        public static Matrix2d Rotation(double a, Point2d c)
        {
            double co = Math.Cos(a), s = Math.Sin(a);
            return new Matrix2d(new double[] { co, -s, c.X - co * c.X + s * c.Y, s, co, c.Y - s * c.X - co * c.Y, 0, 0, 1 });
        }
        public static Matrix2d Scaling(double f, Point2d c) => new Matrix2d(new double[] { f, 0, c.X * (1 - f), 0, f, c.Y * (1 - f), 0, 0, 1 });
        public static Matrix2d Mirroring(Line2d line)
        {
            var p = line.PointOnLine; var d = line.Direction.GetNormal();
            double c = d.X * d.X - d.Y * d.Y, s = 2 * d.X * d.Y;
            return Displacement(p.GetAsVector()) * new Matrix2d(new double[] { c, s, 0, s, -c, 0, 0, 0, 1 }) * Displacement(-p.GetAsVector());
        }
        public static Matrix2d operator *(Matrix2d a, Matrix2d b)
        {
            var r = new double[9];
            for (int i = 0; i < 3; i++) for (int j = 0; j < 3; j++) for (int k = 0; k < 3; k++) r[i * 3 + j] += a.M[i * 3 + k] * b.M[k * 3 + j];
            return new Matrix2d(r);
        }
        internal Point2d Apply(Point2d p) => new Point2d(M[0] * p.X + M[1] * p.Y + M[2], M[3] * p.X + M[4] * p.Y + M[5]);
        internal Vector2d Apply(Vector2d v) => new Vector2d(M[0] * v.X + M[1] * v.Y, M[3] * v.X + M[4] * v.Y);
    }

    public partial struct Matrix3d
    {
        private readonly double[] m; // row major 4x4
        public Matrix3d(double[] values) { m = (double[])values.Clone(); }
        private double[] M => m ?? new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        public double this[int row, int col] => M[row * 4 + col];
        public double[] ToArray() => (double[])M.Clone();
        public static Matrix3d Identity => new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });
        public Vector3d Translation => new Vector3d(M[3], M[7], M[11]);
        public CoordinateSystem3d CoordinateSystem3d => new CoordinateSystem3d(new Point3d(M[3], M[7], M[11]), new Vector3d(M[0], M[4], M[8]), new Vector3d(M[1], M[5], M[9]));
        public static Matrix3d Displacement(Vector3d v) => new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });
        public static Matrix3d Scaling(double f, Point3d c) =>
            new Matrix3d(new double[] { f, 0, 0, c.X * (1 - f), 0, f, 0, c.Y * (1 - f), 0, 0, f, c.Z * (1 - f), 0, 0, 0, 1 });
        public static Matrix3d Rotation(double a, Vector3d axis, Point3d c)
        {
            var u = axis.GetNormal();
            double co = Math.Cos(a), s = Math.Sin(a), t = 1 - co, x = u.X, y = u.Y, z = u.Z;
            var r = new Matrix3d(new double[] {
                t * x * x + co, t * x * y - s * z, t * x * z + s * y, 0,
                t * x * y + s * z, t * y * y + co, t * y * z - s * x, 0,
                t * x * z - s * y, t * y * z + s * x, t * z * z + co, 0,
                0, 0, 0, 1 });
            return Displacement(c.GetAsVector()) * r * Displacement(-c.GetAsVector());
        }
        public static Matrix3d Mirroring(Point3d p) => Scaling(-1, p);
        public static Matrix3d Mirroring(Plane plane)
        {
            var n = plane.Normal.GetNormal(); var p = plane.PointOnPlane.GetAsVector();
            var r = new Matrix3d(new double[] {
                1 - 2 * n.X * n.X, -2 * n.X * n.Y, -2 * n.X * n.Z, 0,
                -2 * n.X * n.Y, 1 - 2 * n.Y * n.Y, -2 * n.Y * n.Z, 0,
                -2 * n.X * n.Z, -2 * n.Y * n.Z, 1 - 2 * n.Z * n.Z, 0,
                0, 0, 0, 1 });
            return Displacement(p) * r * Displacement(-p);
        }
        public static Matrix3d Mirroring(Line3d line)
        {
            var d = line.Direction.GetNormal(); var p = line.PointOnLine.GetAsVector();
            var r = new Matrix3d(new double[] {
                2 * d.X * d.X - 1, 2 * d.X * d.Y, 2 * d.X * d.Z, 0,
                2 * d.X * d.Y, 2 * d.Y * d.Y - 1, 2 * d.Y * d.Z, 0,
                2 * d.X * d.Z, 2 * d.Y * d.Z, 2 * d.Z * d.Z - 1, 0,
                0, 0, 0, 1 });
            return Displacement(p) * r * Displacement(-p);
        }
        public static Matrix3d Projection(Plane plane, Vector3d dir)
        {
            var n = plane.Normal.GetNormal(); var d = dir; double dn = d.DotProduct(n);
            var p0 = plane.PointOnPlane.GetAsVector(); double c = p0.DotProduct(n);
            // P' = P - d * ((P.n - c) / dn)
            var r = new double[16];
            double[] dv = { d.X, d.Y, d.Z }, nv = { n.X, n.Y, n.Z };
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++) r[i * 4 + j] = (i == j ? 1 : 0) - dv[i] * nv[j] / dn;
                r[i * 4 + 3] = dv[i] * c / dn;
            }
            r[15] = 1;
            return new Matrix3d(r);
        }
        private static Matrix3d PlaneToWorld(Point3d o, Vector3d x, Vector3d y, Vector3d z) =>
            new Matrix3d(new double[] { x.X, y.X, z.X, o.X, x.Y, y.Y, z.Y, o.Y, x.Z, y.Z, z.Z, o.Z, 0, 0, 0, 1 });
        public static Matrix3d PlaneToWorld(Plane plane)
        {
            var x = plane.XAxisOf; var y = plane.YAxisOf;
            return PlaneToWorld(plane.PointOnPlane, x, y, plane.Normal.GetNormal());
        }
        public static Matrix3d PlaneToWorld(Vector3d normal) => PlaneToWorld(new Plane(Point3d.Origin, normal));
        public static Matrix3d WorldToPlane(Plane plane) => PlaneToWorld(plane).Inverse();
        public static Matrix3d WorldToPlane(Vector3d normal) => PlaneToWorld(normal).Inverse();
        public static Matrix3d operator *(Matrix3d a, Matrix3d b) => a.PostMultiplyBy(b);
        public Matrix3d PostMultiplyBy(Matrix3d b)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) for (int k = 0; k < 4; k++) r[i * 4 + j] += M[i * 4 + k] * b.M[k * 4 + j];
            return new Matrix3d(r);
        }
        public Matrix3d Transpose()
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) r[i * 4 + j] = M[j * 4 + i];
            return new Matrix3d(r);
        }
        public Matrix3d Inverse()
        {
            var a = new double[4, 8];
            for (int i = 0; i < 4; i++) { for (int j = 0; j < 4; j++) a[i, j] = M[i * 4 + j]; a[i, 4 + i] = 1; }
            for (int c = 0; c < 4; c++)
            {
                int p = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                if (Math.Abs(a[p, c]) < 1e-300) throw new InvalidOperationException("singular matrix");
                for (int j = 0; j < 8; j++) { var t = a[c, j]; a[c, j] = a[p, j]; a[p, j] = t; }
                double d = a[c, c];
                for (int j = 0; j < 8; j++) a[c, j] /= d;
                for (int r = 0; r < 4; r++)
                {
                    if (r == c) continue;
                    double f = a[r, c];
                    for (int j = 0; j < 8; j++) a[r, j] -= f * a[c, j];
                }
            }
            var res = new double[16];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) res[i * 4 + j] = a[i, 4 + j];
            return new Matrix3d(res);
        }
        public bool IsEqualTo(Matrix3d o)
        {
            for (int i = 0; i < 16; i++) if (Math.Abs(M[i] - o.M[i]) > 1e-10) return false;
            return true;
        }
        internal Point3d Apply(Point3d p)
        {
            var a = M;
            double w = a[12] * p.X + a[13] * p.Y + a[14] * p.Z + a[15];
            if (w == 0) w = 1;
            return new Point3d((a[0] * p.X + a[1] * p.Y + a[2] * p.Z + a[3]) / w,
                (a[4] * p.X + a[5] * p.Y + a[6] * p.Z + a[7]) / w,
                (a[8] * p.X + a[9] * p.Y + a[10] * p.Z + a[11]) / w);
        }
        internal Vector3d Apply(Vector3d v)
        {
            var a = M;
            return new Vector3d(a[0] * v.X + a[1] * v.Y + a[2] * v.Z, a[4] * v.X + a[5] * v.Y + a[6] * v.Z, a[8] * v.X + a[9] * v.Y + a[10] * v.Z);
        }
        public override string ToString() => "((" + string.Join("),(", new[] { 0, 1, 2, 3 }.Select4(M)) + "))";
    }

    internal static class MatrixText
    {
        internal static IEnumerable<string> Select4(this int[] rows, double[] m)
        {
            foreach (var r in rows) yield return m[r * 4] + "," + m[r * 4 + 1] + "," + m[r * 4 + 2] + "," + m[r * 4 + 3];
        }
    }

    public partial struct CoordinateSystem3d
    {
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis) { Origin = origin; Xaxis = xAxis; Yaxis = yAxis; }
        public Point3d Origin { get; }
        public Vector3d Xaxis { get; }
        public Vector3d Yaxis { get; }
    }

    public partial class Interval
    {
        public Interval(double lower, double upper, double tolerance) { LowerBound = lower; UpperBound = upper; Tolerance = tolerance; }
        public double LowerBound { get; }
        public double UpperBound { get; }
        public double Tolerance { get; }
        public double Length => UpperBound - LowerBound;
        public bool Contains(double v) => v >= LowerBound - Tolerance && v <= UpperBound + Tolerance;
    }

    public partial struct PlanarEquationCoefficients
    {
        public PlanarEquationCoefficients(double a, double b, double c, double d) { A = a; B = b; C = c; D = d; }
        public double A { get; }
        public double B { get; }
        public double C { get; }
        public double D { get; }
    }

    public enum OffsetCurveExtensionType { Chamfer = 0, Fillet = 1, Extend = 2 }
}
