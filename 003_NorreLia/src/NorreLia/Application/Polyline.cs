using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using NorreLia.Mathematics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace NorreLia.Application
{
    /// <summary>
    /// Lightweight polyline (LWPOLYLINE)
    /// </summary>
    [DebuggerDisplay("Polyline({Vertices.Length})")]
    public class Polyline : Curve
    {
        #region Constructors

        /// <summary>
        /// CT
        /// Initializes a new instance of the <see cref="Polyline"/> class.
        /// </summary>
        /// <param name="vertices">The vertices.</param>
        /// <param name="closed">if set to <c>true</c> [closed].</param>
        public Polyline(Point[] vertices, bool closed = false)
        {
            setRefrence();
            for (int i = 0; i < vertices.Length; i++)
            {
                // Vertices are appended in order with zero bulge and zero widths; bulges are set
                // separately.
                Vertices.Add(i, vertices[i]);
            }
            // A closed polyline needs at least three vertices to enclose anything, so two or fewer
            // are always kept open.
            Refrence.Closed = vertices.Length > 2 ? closed : false;
        }

        /// <summary>
        /// CT
        /// Initializes a new instance of the <see cref="Polyline" /> class.
        /// </summary>
        public Polyline()
        {
            setRefrence();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Polyline"/> class.
        /// </summary>
        /// <param name="polyline">The polyline.</param>
        internal Polyline(Autodesk.AutoCAD.DatabaseServices.Polyline polyline)
        {
            // Wraps an existing drawing entity without copying it, so changes through this wrapper
            // change that entity.
            Refrence = polyline;
            setReadOnly();
        }

        /// <summary>
        /// Refrences this instance.
        /// </summary>
        public new Autodesk.AutoCAD.DatabaseServices.Polyline Refrence
        {
            get { return base.Refrence as Autodesk.AutoCAD.DatabaseServices.Polyline; }
            set { base.Refrence = value; }
        }

        /// <summary>
        /// After Setting the Refrence, set readonly properties of the Polyline
        /// </summary>
        private void setReadOnly()
        {
            // Vertices, Segments and Bulges read the current Refrence on every access, so they
            // must be rebuilt only after Refrence is assigned.
            Vertices = new Vertices(this);
            Segments = new Segments(this);
            Bulges = new Bulges(this);
        }

        /// <summary>
        /// Sets the refrence to new polyline.
        /// </summary>
        private void setRefrence()
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.Polyline();
            setReadOnly();
        }

        #endregion

        #region PublicProperties

        /// <summary>
        /// Gets a value indicating whether this <see cref="Polyline"/> is closed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if closed; otherwise, <c>false</c>.
        /// </value>
        public override bool Closed
        {
            get { return Refrence.Closed; }
            set { Refrence.Closed = value; }
        }

        /// <summary>
        /// Elevation of the polyline
        /// </summary>
        public double Elevation
        {
            get { return Refrence.Elevation; }
            set { Refrence.Elevation = value; }
        }

        /// <summary>
        /// Gets or sets the thickness.
        /// </summary>
        [Description("Edit thickness of polyline"), Editable(false), Category("Polyline")]
        public new double Thickness
        {
            get { return Refrence.Thickness; }
            set { Refrence.Thickness = value; }
        }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        [DisplayName("Global Width"), Description("Edit global width of polyline"), Category("Polyline"), Editable(false)]
        public new double ConstantWidth
        {
            get { return Refrence.ConstantWidth; }
            set { Refrence.ConstantWidth = value; }
        }

        public Bulges Bulges { get; private set; }

        public Segments Segments { get; private set; }

        public Vertices Vertices { get; private set; }

        /// <summary>
        /// Gets the polar.
        /// </summary>
        /// <value>
        /// The polar.
        /// </value>
        public override Polar Polar
        {
            get
            {
                // Fewer than two vertices have no direction and give Neutral.
                if (Vertices.Length >= 2)
                {
                    Polar polar;
                    if (Vertices.Length >= 3)
                    {
                        Point point1 = Vertices[0];
                        Point point2 = Vertices[1];
                        Point point3 = Vertices[2];
                        // Direction is judged from the first three vertices only; later vertices
                        // never affect the result.
                        Polyline polyline1 = new Polyline(new Point[] { point1, point2, point3 });
                        polyline1.Closed = false;
                        double length1 = polyline1.Length;
                        // A tiny offset of an open polyline grows in length when it moves toward
                        // the inside of the turn, so a longer offset means the first corner turns
                        // anticlockwise and a shorter one means clockwise.
                        Polyline polyline2 = polyline1.Offset(Epsilon.MinimumValue);
                        double length2 = polyline2.Length;
                        // Equal lengths mean the three points are collinear, so the offset cannot
                        // tell a side and the direction of the first segment is used instead.
                        if (length1 != length2)
                        {
                            polar = length2 > length1 ? Polar.Anti : Polar.Clock;
                        }
                        else
                        {
                            Point start = Vertices[0];
                            Point end = Vertices[1];
                            Line line = new Line(start, end);
                            polar = line.Polar;
                            line.Dispose();
                        }
                        // The temporary polylines and line exist only to measure direction and are
                        // disposed here so no drawing-program objects are left behind.
                        polyline1.Dispose();
                        polyline2.Dispose();
                    }
                    else
                    {
                        Point start = Vertices[0];
                        Point end = Vertices[1];
                        Line line = new Line(start, end);
                        polar = line.Polar;
                        line.Dispose();
                    }
                    return polar;
                }
                else
                    return Polar.Neutral;
            }
        }

        #endregion

        #region PublicStaticMethods

        /// <summary>
        /// Froms the specified curves.
        /// </summary>
        /// <param name="curves">The curves.</param>
        public static Polyline From(Curve[] curves)
        {
            #region Normalizing the polycurves

            // Polylines in the input are flattened into their segments so every item below is a
            // single line or arc.
            var allCurves = new System.Collections.Generic.List<Curve>();
            foreach (var curve in curves)
            {
                var polyline = curve as Polyline;
                if (polyline != null)
                    allCurves.AddRange(polyline.Segments.ToArray());
                else
                    allCurves.Add(curve);
            }

            #endregion

            #region making vertices and bulges list

            int index = 0;
            var vertices = new System.Collections.Generic.List<Point>();
            var bulges = new System.Collections.Generic.List<double>();
            foreach (var curve in allCurves)
            {
                // Only the first curve contributes its start point; each later curve is assumed to
                // start where the previous one ended, so gaps between curves are closed silently.
                if (index == 0)
                {
                    vertices.Add(curve.StartPoint);
                }
                // Curves that are neither Line nor Arc add no vertex and no bulge, yet still
                // advance the index.
                var line = curve as Line;
                if (line != null)
                {
                    vertices.Add(line.EndPoint);
                    bulges.Add(0);
                }
                var arc = curve as Arc;
                if (arc != null)
                {
                    vertices.Add(arc.EndPoint);
                    bulges.Add(arc.Bulge);
                }
                index++;
            }

            #endregion

            #region Creating Polyline From Extracted Data

            Point[] Vertices = vertices.ToArray();
            double[] Bulges = bulges.ToArray();
            // The result is always open, and with exactly two vertices the constructor would force
            // it open anyway.
            Polyline outputPolyline = new Application.Polyline(Vertices, false);
            // Bulges are set after all vertices exist because a bulge belongs to the segment
            // starting at its vertex; the last vertex keeps bulge 0.
            for (int i = 0; i < bulges.Count; i++)
            {
                outputPolyline.Bulges[i] = bulges[i];
            }
            #endregion

            return outputPolyline;
        }

        /// <summary>
        /// Convert a corner to an arc by bultidge set
        /// </summary>
        public void Fillet(int index, double radius)
        {
            var vertices = this.Vertices;
            var segments = this.Segments;

            // The corner at vertex index joins the segment ending there and the segment starting
            // there, for example index 2 joins segments 1 and 2.
            int Last = index - 1;
            int Next = index;

            // On a closed polyline vertex 0 joins the last segment and segment 0; on an open one
            // index 0 has no previous segment.
            if (index == 0 && Closed)
            {
                Last = segments.Length - 1;
                Next = 0;
            }

            Line Secant1 = segments[Last] as Line;
            Line Secant2 = segments[Next] as Line;

            // Only a corner between two straight segments is rounded; corners touching an arc are
            // left unchanged.
            if (Secant1 != null && Secant2 != null)
            {
                Arc arc = Compass.GetTangentArc(Secant1, Secant2, radius);
                if (arc != null)
                {
                    // The corner vertex is replaced by two tangent points, so every later vertex
                    // index grows by one.
                    vertices.Remove(index);
                    vertices.Add(index, Secant1.Intersect(arc)[0]);
                    vertices.Add(index + 1, Secant2.Intersect(arc)[0]);
                    // The new segment between the two tangent points gets its bulge from the arc
                    // midpoint so it follows the fillet arc.
                    this.Bulges.Flex(index, arc.MidPoint);
                    arc.Dispose();
                }
                Secant1.Dispose();
                Secant2.Dispose();
            }
        }

        /// <summary>
        /// Fillet all corners
        /// </summary>
        public void Fillet(double radius)
        {
            var vertices = this.Vertices;
            // The vertex count is read on each pass, so the loop also sees the points added by
            // earlier fillets.
            for (int i = Closed ? 0 : 1; i < (Closed ? vertices.Length : vertices.Length - 1); i++)
                Fillet(i, radius);
        }

        /// <summary>
        /// Gets the removed null segments.
        /// </summary>
        public Polyline GetRemovedNullSegments()
        {
            var segments = this.Segments;
            var result = this;

            // Segments of unknown type come back as null; the polyline is rebuilt only when at
            // least one exists, otherwise this same instance is returned.
            if (segments.Any(s => s == null))
            {
                var nonNullSegments = segments.Where(s => s != null).ToArray();
                // The rebuilt polyline is always open, even if this one was closed.
                result = Polyline.From(nonNullSegments);
            }

            return result;
        }

        #endregion
    }

    /// <seealso cref="System.Collections.Generic.IEnumerable&lt;System.Double&gt;" />
    public class Bulges : IEnumerable<double>
    {
        #region Fields

        private readonly Polyline Polyline;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Bulges"/> class.
        /// </summary>
        /// <param name="polyline">The polyline.</param>
        internal Bulges(Polyline polyline)
        {
            this.Polyline = polyline;
        }

        #endregion

        #region PublicVariables

        public double this[int index]
        {
            get
            {
                return Polyline.Refrence.GetBulgeAt(index);
            }
            set
            {
                Polyline.Refrence.SetBulgeAt(index, value);
            }
        }

        /// <summary>
        /// One bulge per vertex, including the last vertex of an open polyline, which starts no
        /// segment.
        /// </summary>
        public double Length => Polyline.Vertices.Length;

        #endregion

        #region PrivateMethods

        private double[] toArray()
        {
            var V = new System.Collections.Generic.List<double>();
            for (int i = 0; i < Length; i++)
            {
                V.Add(this[i]);
            }
            return V.ToArray();
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Sets the specified angle.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="angle">The angle.</param>
        public void Set(int index, double angle)
        {
            // A bulge is the tangent of a quarter of the included angle, for example a half circle
            // of 180 degrees gives bulge 1.
            double bulge = Arc.angleToBulge(angle);
            this[index] = bulge;
        }

        /// <summary>
        /// Sets the every bulges to object of that index
        /// </summary>
        public void Set(int index, Point center)
        {
            Curve seg = Polyline.Segments[index];
            double angle = Compass.Angle(center, new Pair<Point>(seg.StartPoint, seg.EndPoint));
            // The side of the chord the point lies on gives the sign, and the sign sets whether
            // the arc turns clockwise or anticlockwise.
            int p = (int)Ruler.GetSide(seg.StartPoint, seg.EndPoint, center);
            Set(index, p * angle);
        }

        /// <summary>
        /// Sets the every bulges to object of that index
        /// </summary>
        /// <param name="flexPoint">Where flex occurs</param>
        public void Flex(int index, Point flexPoint)
        {
            Curve seg = Polyline.Segments[index];
            // An unknown segment type yields null and is left without a bulge.
            if (seg != null)
            {
                // The angle at the flex point between the two segment ends decides how deep the
                // arc bulges through that point.
                double angle = Compass.Angle(seg.StartPoint, flexPoint, seg.EndPoint);
                int p = (int)Ruler.GetSide(seg.StartPoint, seg.EndPoint, flexPoint);
                Set(index, p * angle);
            }
        }

        /// <summary>
        /// Sets the every bulges to object of that index
        /// </summary>
        public void Flex(int index, double flexValue)
        {
            Curve seg = Polyline.Segments[index];
            Point start = seg.StartPoint;
            Point end = seg.EndPoint;
            // The point is placed on the perpendicular bisector of the chord at the given
            // flexValue, and the arc is then bent through it.
            Point center = Ruler.Bisector(start, end, flexValue);
            Flex(index, center);
        }

        #endregion

        #region ImplementsOfIEnumerable

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// An enumerator that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<double> GetEnumerator()
        {
            return toArray().ToList().GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return toArray().GetEnumerator();
        }

        #endregion
    }

    /// <seealso cref="System.Collections.Generic.IEnumerable&lt;NorreLia.CAD.Curve&gt;" />
    public class Segments : IEnumerable<Curve>
    {
        #region Fields

        private readonly Polyline Polyline;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Segments"/> class.
        /// </summary>
        /// <param name="polyline">The polyline.</param>
        internal Segments(Polyline polyline)
        {
            this.Polyline = polyline;
        }

        #endregion

        #region PublicVariables

        public Curve this[int index]
        {
            get
            {
                // Each access builds a new Line or Arc from the segment geometry, so callers own
                // and must dispose what they get.
                var Type = Polyline.Refrence.GetSegmentType(index);
                if (Type == SegmentType.Line)
                {
                    var LineSegment3d = Polyline.Refrence.GetLineSegmentAt(index);
                    var Line = new Line(LineSegment3d);
                    return Line;
                }
                else if (Type == SegmentType.Arc)
                {
                    var CircularArc3d = Polyline.Refrence.GetArcSegmentAt(index);
                    return new Arc(CircularArc3d);
                }
                else
                {
                    // Segments that are neither line nor arc, such as zero-length ones, come back
                    // as null rather than throwing.
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        public T Get<T>(int index) where T : Curve => (T)this[index];

        public int Length
        {
            get
            {
                var N = Polyline.Vertices.Length;
                // A closed polyline has a closing segment back to vertex 0, so it has as many
                // segments as vertices; an open one has one fewer.
                return Polyline.Closed ? N : N - 1;
            }
        }

        #endregion

        #region PrivateMethods

        private Curve[] toArray()
        {
            var V = new System.Collections.Generic.List<Curve>();
            for (int i = 0; i < Length; i++)
            {
                V.Add(this[i]);
            }
            return V.ToArray();
        }

        #endregion

        #region ImplementsOfIEnumerable

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// An enumerator that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<Curve> GetEnumerator()
        {
            // Enumeration takes a snapshot of all segments, so changing the polyline while
            // iterating does not affect the loop.
            return toArray().ToList().GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            var S = toArray();
            return S.GetEnumerator();
        }

        #endregion
    }

    /// <seealso cref="System.Collections.Generic.IEnumerable&lt;NorreLia.Mathematics.Point&gt;" />
    public class Vertices : IEnumerable<Point>
    {
        #region Fields

        private readonly Polyline Polyline;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Vertices" /> class.
        /// </summary>
        /// <param name="polyline">The polyline.</param>
        internal Vertices(Polyline polyline)
        {
            this.Polyline = polyline;
        }

        #endregion

        #region PublicVariables

        public Point this[int index]
        {
            get
            {
                var point3d = Polyline.Refrence.GetPoint3dAt(index);
                return point3d.ToPoint();
            }
            set
            {
                // Writing at an index past the last vertex inserts a new vertex there; any other
                // index moves an existing vertex.
                if ((Length - 1) < index)
                    Add(index, value);
                else
                    Set(index, value);
            }
        }

        #endregion

        #region InternalMethods

        internal void Add(int index, Point vertex)
        {
            // Only X and Y are kept in the lightweight polyline; height comes from Elevation.
            var Point2d = vertex.ToPoint2d();
            Polyline.Refrence.AddVertexAt(index, Point2d, 0, 0, 0);
        }

        internal void Remove(int index)
        {
            Polyline.Refrence.RemoveVertexAt(index);
        }

        internal void Set(int index, Point vertex)
        {
            var Point2d = vertex.ToPoint2d();
            Polyline.Refrence.SetPointAt(index, Point2d);
        }

        #endregion

        #region PublicReadOnlyVariables

        public int Length => Polyline.Refrence.NumberOfVertices;

        #endregion

        #region PrivateMethods

        private Point[] toArray()
        {
            var V = new System.Collections.Generic.List<Point>();
            for (int i = 0; i < Length; i++)
            {
                V.Add(this[i]);
            }
            return V.ToArray();
        }

        #endregion

        #region ImplementsOfIEnumerable

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// An enumerator that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<Point> GetEnumerator()
        {
            var V = toArray();
            var E = V.ToList().GetEnumerator();
            return E;
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            var V = toArray();
            var E = V.GetEnumerator();
            return E;
        }

        #endregion
    }

    public class Polyline3d : Curve
    {
        /// <summary>
        /// CT
        /// Initializes a new instance of the <see cref="Polyline3d"/> class.
        /// </summary>
        public Polyline3d(Point[] vertices) : this(vertices, true) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Polyline3d"/> class.
        /// </summary>
        /// <param name="vertices">The vertices.</param>
        /// <param name="closed">if set to <c>true</c> [closed].</param>
        public Polyline3d(Point[] vertices, bool closed)
        {
            // An empty vertex array leaves no drawing entity behind this wrapper, so Closed and
            // Length cannot be read.
            if (vertices.Length != 0)
            {
                var V = vertices.ToPoint3dCollection();
                var Type = Autodesk.AutoCAD.DatabaseServices.Poly3dType.SimplePoly;
                // A simple 3D polyline keeps straight segments between vertices with no curve
                // fitting.
                var autoCADPolyline3d = new Autodesk.AutoCAD.DatabaseServices.Polyline3d(Type, V, closed);
                setRefrence(autoCADPolyline3d);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Polyline3d"/> class.
        /// </summary>
        /// <param name="polyline">The polyline.</param>
        internal Polyline3d(Autodesk.AutoCAD.DatabaseServices.Polyline3d polyline)
        {
            setRefrence(polyline);
        }

        /// <summary>
        /// The blank instance that Entity.copy fills with a copy of the polyline.
        /// </summary>
        private Polyline3d() { }

        /// <summary>
        /// Sets the refrence to new polyline.
        /// </summary>
        private void setRefrence(Autodesk.AutoCAD.DatabaseServices.Polyline3d polyline)
        {
            Refrence = polyline;
        }

        /// <summary>
        /// Blank new instances.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.Polyline3d Refrence
        {
            get { return base.Refrence as Autodesk.AutoCAD.DatabaseServices.Polyline3d; }
            set { base.Refrence = value; }
        }

        /// <summary>
        /// If polyline close 
        /// </summary>
        /// <value>
        ///   <c>true</c> if closed; otherwise, <c>false</c>.
        /// </value>
        public override bool Closed
        {
            get { return Refrence.Closed; }
            set { Refrence.Closed = value; }
        }

        /// <summary>
        /// Total length of polyline
        /// </summary>
        public double Length
        {
            get { return Refrence.Length; }
        }
    }

    public class Region : Entity
    {
        /// <summary>
        /// CT
        /// Initializes a new instance of the <see cref="Region"/> class.
        /// </summary>
        public Region() {}

        /// <summary>
        /// CT
        /// Initializes a new instance of the <see cref="Region" /> class.
        /// </summary>
        public Region(Curve curve)
        {
            // The region is built from a copy, so the given curve is left unchanged.
            var Entity = curve.copy();
            var Collection = new DBObjectCollection();
            Collection.Add(Entity.Refrence);
            var Reference = Autodesk.AutoCAD.DatabaseServices.Region.CreateFromCurves(Collection);
            var Regions = Reference.OfType<Autodesk.AutoCAD.DatabaseServices.Region>().ToList();
            // Only the first region made from the curve is kept; a curve that encloses nothing
            // yields an empty list and this line throws.
            this.Refrence = Regions[0];
            Collection.Dispose();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Region"/> class.
        /// </summary>
        /// <param name="refrence">The refrence.</param>
        internal Region(Autodesk.AutoCAD.DatabaseServices.Region refrence)
        {
            Refrence = refrence;
        }

        /// <summary>
        /// Gets the refrence.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.Region Refrence
        {
            get { return base.Refrence as Autodesk.AutoCAD.DatabaseServices.Region; }
            set { base.Refrence = value; }
        }

        /// <summary>
        /// Gets the area.
        /// </summary>
        public double Area
        {
            get { return Refrence.Area; }
        }

        /// <summary>
        /// Gets the perimeter.
        /// </summary>
        public double Perimeter
        {
            get { return Refrence.Perimeter; }
        }

        /// <summary>
        /// CT
        /// Applies a boolean operation to another object.
        /// </summary>
        public void Boolean(BooleanAction opration, Region other)
        {
            var Enum = NorreLia.Data.Extension.ConvertEnum<BooleanOperationType>(opration);
            // The other region is consumed by the operation and this region holds the result.
            Refrence.BooleanOperation(Enum, other.Refrence);
        }

    }
}
