// Stand-in for the AutoCAD host's API: regions, solids and meshes kept as polygons and extrusions (Autodesk.AutoCAD.DatabaseServices).
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum BooleanOperationType { BoolUnite = 0, BoolIntersect = 1, BoolSubtract = 2 }

    /// <summary>A planar region: outer loops and holes as polygons (arcs flattened).</summary>
    public partial class Region : Entity
    {
        internal List<List<Point3d>> Outer = new List<List<Point3d>>();
        internal List<List<Point3d>> Holes = new List<List<Point3d>>();
        public Vector3d Normal { get; private set; } = Vector3d.ZAxis;
        public bool IsNull => Outer.Count == 0;

        public static DBObjectCollection CreateFromCurves(DBObjectCollection curves)
        {
            var result = new DBObjectCollection();
            var loose = new List<List<Point3d>>();
            foreach (DBObject o in curves)
            {
                if (!(o is Curve c)) continue;
                var pts = Flatten(c);
                if (c.Closed || (pts.Count > 2 && pts[0].IsEqualTo(pts[pts.Count - 1])))
                    result.Add(FromLoop(pts, c));
                else loose.Add(pts);
            }
            // open curves joined end to end into loops
            while (loose.Count > 0)
            {
                var chain = loose[0]; loose.RemoveAt(0);
                bool grew = true;
                while (grew && !chain[0].IsEqualTo(chain[chain.Count - 1], new Tolerance(1e-6, 1e-6)))
                {
                    grew = false;
                    for (int i = 0; i < loose.Count; i++)
                    {
                        var l = loose[i];
                        if (l[0].IsEqualTo(chain[chain.Count - 1], new Tolerance(1e-6, 1e-6))) { chain.AddRange(l.Skip(1)); }
                        else if (l[l.Count - 1].IsEqualTo(chain[chain.Count - 1], new Tolerance(1e-6, 1e-6))) { l.Reverse(); chain.AddRange(l.Skip(1)); }
                        else continue;
                        loose.RemoveAt(i); grew = true; break;
                    }
                }
                if (chain.Count > 3 && chain[0].IsEqualTo(chain[chain.Count - 1], new Tolerance(1e-6, 1e-6))) result.Add(FromLoop(chain, null));
            }
            if (result.Count == 0 && curves.Count > 0) throw new Runtime.Exception(ErrorStatus.NotAllInputsUsed);
            return result;
        }
        private static Region FromLoop(List<Point3d> pts, Entity from)
        {
            if (pts.Count > 1 && pts[0].IsEqualTo(pts[pts.Count - 1])) pts = pts.Take(pts.Count - 1).ToList();
            var r = new Region(); r.Outer.Add(pts);
            // an upright or tilted loop takes its own plane's normal (the upward one of the two)
            var n = VectorArea(pts); if (n.Length > 1e-12) r.Normal = (n.Z < 0 ? -n : n).GetNormal();
            if (from != null) r.SetPropertiesFrom(from);
            return r;
        }
        internal static List<Point3d> Flatten(Curve c)
        {
            var g = c.GetGeCurve();
            if (g is SegmentCurve sc)
                return sc.Segments.SelectMany((s, i) => Sample(s).Skip(i == 0 ? 0 : 1)).ToList();
            return Sample(g).ToList();
        }
        private static IEnumerable<Point3d> Sample(Curve3d g)
        {
            var iv = g.GetInterval();
            int n = g is LinearEntity3d ? 1 : g is PolylineCurve3d p ? 0 : 720;
            if (n == 0) return g.GetSamplePoints(0);
            return Enumerable.Range(0, n + 1).Select(k => g.EvaluatePoint(iv.LowerBound + iv.Length * k / n));
        }
        internal static double SignedArea(List<Point3d> p)
        {
            double a = 0;
            for (int i = 0; i < p.Count; i++) { var q = p[(i + 1) % p.Count]; a += p[i].X * q.Y - q.X * p[i].Y; }
            return a / 2;
        }
        private static double Perim(List<Point3d> p) => Enumerable.Range(0, p.Count).Sum(i => p[i].DistanceTo(p[(i + 1) % p.Count]));
        /// <summary>Twice the loop's vector area (Newell): normal to its plane, as long as twice its area.</summary>
        private static Vector3d VectorArea(List<Point3d> p)
        {
            var s = new Vector3d();
            for (int i = 0; i < p.Count; i++) s += p[i].GetAsVector().CrossProduct(p[(i + 1) % p.Count].GetAsVector());
            return s;
        }
        private double PlaneArea(List<Point3d> p) => Math.Abs(VectorArea(p).DotProduct(Normal)) / 2;
        public double Area => Math.Abs(Outer.Sum(PlaneArea) - Holes.Sum(PlaneArea));
        public double Perimeter => Outer.Sum(Perim) + Holes.Sum(Perim);
        internal Point3d Centroid()
        {
            double ax = 0, ay = 0, at = 0;
            foreach (var (loop, sign) in Outer.Select(o => (o, 1.0)).Concat(Holes.Select(h => (h, -1.0))))
            {
                double a = SignedArea(loop), cx = 0, cy = 0;
                for (int i = 0; i < loop.Count; i++) { var p = loop[i]; var q = loop[(i + 1) % loop.Count]; double f = p.X * q.Y - q.X * p.Y; cx += (p.X + q.X) * f; cy += (p.Y + q.Y) * f; }
                if (a == 0) continue;
                cx /= 6 * a; cy /= 6 * a; double w = sign * Math.Abs(a);
                ax += cx * w; ay += cy * w; at += w;
            }
            return at == 0 ? Point3d.Origin : new Point3d(ax / at, ay / at, Outer.Count > 0 && Outer[0].Count > 0 ? Outer[0][0].Z : 0);
        }
        /// <summary>Unite keeps both; subtract turns the other's loops inside this into holes; intersect clips against a convex other.</summary>
        public void BooleanOperation(BooleanOperationType op, Region other)
        {
            switch (op)
            {
                case BooleanOperationType.BoolUnite: Outer.AddRange(other.Outer); Holes.AddRange(other.Holes); break;
                case BooleanOperationType.BoolSubtract:
                    foreach (var o in other.Outer)
                    {
                        if (Outer.Any(x => o.All(p => Inside(x, p)))) Holes.Add(o);
                        else Outer = Outer.Select(x => Clip(x, o, false)).Where(x => x.Count > 2).ToList();
                    }
                    break;
                case BooleanOperationType.BoolIntersect:
                    Outer = Outer.SelectMany(x => other.Outer.Select(o => Clip(x, o, true))).Where(x => x.Count > 2).ToList();
                    Holes = Holes.Where(h => Outer.Any(x => h.All(p => Inside(x, p)))).ToList();
                    break;
            }
            other.Outer.Clear(); other.Holes.Clear();
        }
        internal static bool Inside(List<Point3d> poly, Point3d p)
        {
            bool c = false;
            for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
                if ((poly[i].Y > p.Y) != (poly[j].Y > p.Y) && p.X < (poly[j].X - poly[i].X) * (p.Y - poly[i].Y) / (poly[j].Y - poly[i].Y) + poly[i].X) c = !c;
            return c;
        }
        /// <summary>Sutherland-Hodgman: keeps the part of subject inside (or, keepInside false, outside one half-plane of) a convex clip polygon.</summary>
        private static List<Point3d> Clip(List<Point3d> subject, List<Point3d> clip, bool keepInside)
        {
            if (!keepInside) return subject;
            var ccw = SignedArea(clip) > 0; var output = subject;
            for (int i = 0; i < clip.Count && output.Count > 0; i++)
            {
                var a = clip[i]; var b = clip[(i + 1) % clip.Count]; var input = output; output = new List<Point3d>();
                bool In(Point3d p) { double cr = (b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X); return ccw ? cr >= -1e-12 : cr <= 1e-12; }
                Point3d X(Point3d p, Point3d q) { double d1 = (b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X), d2 = (b.X - a.X) * (q.Y - a.Y) - (b.Y - a.Y) * (q.X - a.X); return p + (q - p) * (d1 / (d1 - d2)); }
                for (int k = 0; k < input.Count; k++)
                {
                    var p = input[k]; var q = input[(k + 1) % input.Count];
                    if (In(q)) { if (!In(p)) output.Add(X(p, q)); output.Add(q); }
                    else if (In(p)) output.Add(X(p, q));
                }
            }
            return output;
        }
        internal override IEnumerable<Point3d> ExtentPoints() => Outer.SelectMany(x => x);
        public override void TransformBy(Matrix3d m)
        {
            Outer = Outer.Select(l => l.Select(m.Apply).ToList()).ToList(); Holes = Holes.Select(l => l.Select(m.Apply).ToList()).ToList();
            Normal = m.Apply(Normal).GetNormal();
        }
        public override void Explode(DBObjectCollection set)
        {
            foreach (var l in Outer.Concat(Holes))
                for (int i = 0; i < l.Count; i++) set.Add(new Line(l[i], l[(i + 1) % l.Count]));
            set.WithProperties(this);
        }
        internal override IEnumerable<Curve3d> GeCurves(bool extend) =>
            Outer.Concat(Holes).Select(l => (Curve3d)new PolylineCurve3d(new Point3dCollection(l.Concat(new[] { l[0] }).ToArray())));
        protected override void CloneParts(DBObject source) { Outer = Outer.Select(l => l.ToList()).ToList(); Holes = Holes.Select(l => l.ToList()).ToList(); }
    }

    public partial struct Solid3dMassProperties
    {
        public Solid3dMassProperties(double volume, Point3d centroid, Extents3d extents) { Volume = volume; Centroid = centroid; Extents = extents; }
        public double Volume { get; }
        public Point3d Centroid { get; }
        public Extents3d Extents { get; }
    }

    /// <summary>A solid kept as prisms: a region swept along a vector.</summary>
    public partial class Solid3d : Entity
    {
        internal List<(Region profile, Vector3d path)> Prisms = new List<(Region, Vector3d)>();
        public Solid3d() { }
        public bool IsNull => Prisms.Count == 0;
        public void Extrude(Region region, double height, double taperAngle)
        {
            var r = (Region)region.Clone();
            Prisms.Add((r, r.Normal.GetNormal() * height));
        }
        public void ExtrudeAlongPath(Region region, Curve path, double taperAngle)
        {
            var r = (Region)region.Clone();
            Prisms.Add((r, path.EndPoint - path.StartPoint));
        }
        public void CreateBox(double x, double y, double z)
        {
            var pl = new Polyline();
            pl.AddVertexAt(0, new Point2d(-x / 2, -y / 2), 0, 0, 0); pl.AddVertexAt(1, new Point2d(x / 2, -y / 2), 0, 0, 0);
            pl.AddVertexAt(2, new Point2d(x / 2, y / 2), 0, 0, 0); pl.AddVertexAt(3, new Point2d(-x / 2, y / 2), 0, 0, 0); pl.Closed = true;
            var reg = (Region)Region.CreateFromCurves(new DBObjectCollection { pl })[0];
            reg.TransformBy(Matrix3d.Displacement(new Vector3d(0, 0, -z / 2)));
            Prisms.Add((reg, new Vector3d(0, 0, z)));
        }
        public void BooleanOperation(BooleanOperationType op, Solid3d other)
        {
            if (op == BooleanOperationType.BoolUnite) Prisms.AddRange(other.Prisms);
            else if (op == BooleanOperationType.BoolSubtract)
            {
                // prisms along the same path: subtract the profiles
                foreach (var (p, v) in other.Prisms)
                    foreach (var mine in Prisms.Where(x => x.path.IsParallelTo(v)))
                        mine.profile.BooleanOperation(BooleanOperationType.BoolSubtract, (Region)p.Clone());
            }
            else if (op == BooleanOperationType.BoolIntersect)
                foreach (var (p, v) in other.Prisms)
                    foreach (var mine in Prisms.Where(x => x.path.IsParallelTo(v)))
                        mine.profile.BooleanOperation(BooleanOperationType.BoolIntersect, (Region)p.Clone());
            other.Prisms.Clear();
        }
        public Solid3dMassProperties MassProperties
        {
            get
            {
                double vol = 0; double cx = 0, cy = 0, cz = 0;
                foreach (var (p, v) in Prisms)
                {
                    double a = p.Area * Math.Abs(v.GetNormal().DotProduct(p.Normal)) * v.Length;
                    var c = p.Centroid() + v / 2;
                    vol += a; cx += c.X * a; cy += c.Y * a; cz += c.Z * a;
                }
                var ctr = vol == 0 ? Point3d.Origin : new Point3d(cx / vol, cy / vol, cz / vol);
                return new Solid3dMassProperties(vol, ctr, IsNull ? new Extents3d() : GeometricExtents);
            }
        }
        public double Area => Prisms.Sum(x => 2 * x.profile.Area + x.profile.Perimeter * x.path.Length);
        /// <summary>A face as a region: index i is the bottom (0), the top (1) of prism i/2.</summary>
        public Entity CopyFace(SubentityId face)
        {
            int i = face.Index.ToInt32(); var (p, v) = Prisms[i / 2];
            var r = (Region)p.Clone(); if (i % 2 == 1) r.TransformBy(Matrix3d.Displacement(v)); r.SetPropertiesFrom(this); return r;
        }
        public Solid3d Slice(Plane plane, bool getNegHalfToo) => throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        public void Slice(Plane plane) => throw new Runtime.Exception(ErrorStatus.NotImplementedYet);
        public Region GetSection(Plane plane)
        {
            // a plane parallel to the profiles gives the profiles that the plane crosses
            var r = new Region();
            foreach (var (p, v) in Prisms)
            {
                if (!plane.Normal.IsParallelTo(p.Normal)) continue;
                double d0 = plane.SignedDistanceTo(p.Outer.FirstOrDefault()?.FirstOrDefault() ?? Point3d.Origin), d1 = d0 + v.DotProduct(plane.Normal);
                if (Math.Min(d0, d1) <= 1e-9 && Math.Max(d0, d1) >= -1e-9)
                {
                    var c = (Region)p.Clone(); c.TransformBy(Matrix3d.Displacement(v.GetNormal() * (-d0 / v.GetNormal().DotProduct(plane.Normal))));
                    r.Outer.AddRange(c.Outer); r.Holes.AddRange(c.Holes);
                }
            }
            return r;
        }
        private static bool Overlap(Extents3d a, Extents3d b) => a.MinPoint.X <= b.MaxPoint.X && b.MinPoint.X <= a.MaxPoint.X && a.MinPoint.Y <= b.MaxPoint.Y && b.MinPoint.Y <= a.MaxPoint.Y && a.MinPoint.Z <= b.MaxPoint.Z && b.MinPoint.Z <= a.MaxPoint.Z;
        internal override IEnumerable<Point3d> ExtentPoints() => Prisms.SelectMany(x => x.profile.ExtentPoints().SelectMany(p => new[] { p, p + x.path }));
        public override void TransformBy(Matrix3d m) { foreach (var x in Prisms) x.profile.TransformBy(m); Prisms = Prisms.Select(x => (x.profile, m.Apply(x.path))).ToList(); }
        public override void Explode(DBObjectCollection set) { foreach (var (p, v) in Prisms) { set.Add(p.Clone() as Region); var top = (Region)p.Clone(); top.TransformBy(Matrix3d.Displacement(v)); set.Add(top); } }
        protected override void CloneParts(DBObject source) => Prisms = Prisms.Select(x => ((Region)x.profile.Clone(), x.path)).ToList();
    }

    /// <summary>A surface made from a region; its area is the region's.</summary>
    public partial class Surface : Entity
    {
        internal Region Profile;
        public double GetArea() => Profile?.Area ?? 0;
        public static Surface CreateFrom(Entity from)
        {
            var r = from as Region ?? (from is Curve c ? (Region)Region.CreateFromCurves(new DBObjectCollection { c })[0] : throw new Runtime.Exception(ErrorStatus.NotApplicable));
            var s = new Surface { Profile = (Region)r.Clone() }; s.SetPropertiesFrom(from); return s;
        }
        internal override IEnumerable<Point3d> ExtentPoints() => Profile?.ExtentPoints() ?? Enumerable.Empty<Point3d>();
        public override void TransformBy(Matrix3d m) => Profile?.TransformBy(m);
        protected override void CloneParts(DBObject source) => Profile = (Region)Profile?.Clone();
    }

    public enum PolyMeshType { SimpleMesh = 0, QuadSurfaceMesh = 5, CubicSurfaceMesh = 6, BezierSurfaceMesh = 8 }

    public partial class PolygonMeshVertex : Vertex
    {
        public Vertex3dType VertexType { get; set; }
        public PolygonMeshVertex() { }
        public PolygonMeshVertex(Point3d p) { Position = p; }
        public Point3d Position { get; set; }
        public override void TransformBy(Matrix3d m) => Position = m.Apply(Position);
        internal override IEnumerable<Point3d> ExtentPoints() => new[] { Position };
    }

    public partial class PolygonMesh : Entity, IEnumerable<ObjectId>
    {
        private List<PolygonMeshVertex> vertices = new List<PolygonMeshVertex>();
        public PolygonMesh() { }
        public PolygonMesh(PolyMeshType type, int m, int n, Point3dCollection points, bool isMClosed, bool isNClosed)
        {
            PolyMeshType = type; MSize = (short)m; NSize = (short)n; IsMClosed = isMClosed; IsNClosed = isNClosed;
            foreach (Point3d p in points) vertices.Add(new PolygonMeshVertex(p));
        }
        public PolyMeshType PolyMeshType { get; set; }
        public short MSize { get; set; }
        public short NSize { get; set; }
        public bool IsMClosed { get; private set; }
        public bool IsNClosed { get; private set; }
        public void MakeMClosed() => IsMClosed = true;
        public void MakeNClosed() => IsNClosed = true;
        public ObjectId AppendVertex(PolygonMeshVertex v)
        {
            vertices.Add(v);
            if (Database != null) { v.OwnerId = ObjectId; return Database.AddDBObject(v); }
            return ObjectId.Null;
        }
        internal override void OnAppended(Database db) { base.OnAppended(db); foreach (var v in vertices) if (v.ObjectId.IsNull) { db.AddDBObject(v); v.OwnerId = ObjectId; } }
        public IEnumerator<ObjectId> GetEnumerator() => vertices.Select(v => v.ObjectId).ToList().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        internal override IEnumerable<Point3d> ExtentPoints() => vertices.Select(v => v.Position);
        public override void TransformBy(Matrix3d m) { foreach (var v in vertices) v.Position = m.Apply(v.Position); }
        protected override void CloneParts(DBObject source) => vertices = vertices.Select(v => (PolygonMeshVertex)v.Clone()).ToList();
    }

    public enum SectionState { Plane = 1, Boundary = 2, Volume = 4 }
    public enum SectionHeight { HeightAboveSectionLine = 1, HeightBelowSectionLine = 2 }

    /// <summary>A mesh of faces: vertices and the faces that index them.</summary>
    public partial class PolyFaceMesh : Entity
    {
        private List<Point3d> vertices = new List<Point3d>();
        public int NumVertices => vertices.Count;
        internal override IEnumerable<Point3d> ExtentPoints() => vertices;
        public override void TransformBy(Matrix3d m) => vertices = vertices.Select(m.Apply).ToList();
        protected override void CloneParts(DBObject source) => vertices = vertices.ToList();
    }

    public partial class Section : Entity
    {
        private readonly Dictionary<SectionHeight, double> heights = new Dictionary<SectionHeight, double>();
        public SectionState State { get; set; } = SectionState.Plane;
        public void SetHeight(SectionHeight which, double h) => heights[which] = h;
        public double GetHeight(SectionHeight which) => heights.TryGetValue(which, out var h) ? h : 0;
        public Section(Point3dCollection points, Vector3d verticalDirection) { Points = points; VerticalDirection = verticalDirection; }
        public Point3dCollection Points { get; }
        public Vector3d VerticalDirection { get; }
        internal override IEnumerable<Point3d> ExtentPoints() => Points.Cast<Point3d>();
    }
}
