/*
 * Stores a 2D polyline as an ordered vertex list of a point type, builds its segments lazily from
 * consecutive vertices, and maps it to and from a database as arrays of IDs. A static constructor
 * uses reflection, once per closed generic type, to find the point and line constructors and the
 * database Save/Load overloads, and all point and line creation and the ID properties go through
 * these. AddPoint, RemovePoint, Join and Reverse edit the vertex list and clear the segment cache,
 * so the next Segments read rebuilds it. Loading needs Closed set first, then PointsID, then
 * SegmentsID. GetPointPosition classifies a point by vertex and edge tests, then by ray-crossing
 * parity.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using System.Collections.ObjectModel;
using NorreLia.Common.Geometry;
using NorreLia.Common.Database;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Geometry
{
    public abstract class Polyline<TPoint, TLine> : EntityBase, IPolyline, IDBPolyline
        where TPoint : class, IPoint
        where TLine : class, ILine
    {
        /// <summary>
        /// Vertices in path order; the only geometry that is stored, since segments are always
        /// derived from it.
        /// </summary>
        private readonly List<TPoint> points;
        /// <summary>
        /// Cache of segments built by the Segments getter; every method that changes points clears
        /// it instead of patching it.
        /// </summary>
        private readonly List<TLine> segments;
        /// <summary>
        /// closedLoaded records that Closed was set through IDBPolyline, which the PointsID setter
        /// requires before it loads any points.
        /// </summary>
        private bool closed, closedLoaded, _readOnly;
        /// <summary>
        /// Set by AddPoint and Join; RemovePoint and Reverse leave it unchanged, so it can refer to
        /// a point that has moved or is no longer in the list.
        /// </summary>
        private TPoint _lastAddedPoint;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static Polyline()
        {
            // TPoint must have a public (double, double) constructor and TLine a public (TPoint,
            // TPoint) constructor; createPoint and createLine invoke these.
            pointConstructor = typeof(TPoint).GetConstructor(new Type[] { typeof(double), typeof(double) });
            lineConstructor = typeof(TLine).GetConstructor(new Type[] { typeof(TPoint), typeof(TPoint) });

            // An exception thrown here surfaces as a TypeInitializationException on the first use
            // of this generic type.
            if (pointConstructor == null) throw new Exception("تولید کننده نوع نقطه باید پارامترهای دابل دریافت کند.");
            if (lineConstructor == null) throw new Exception("تولید کننده نوع لاین باید پارامترهای نقطه دریافت کند.");

            var documentType = typeof(NorreLia.Common.Document.IDatabase);
            #region create point methods
            Type pt = typeof(TPoint);
            // The database interface is found by name: for a point type named Point this looks for
            // an implemented interface named IDBPoint.
            var pointInterface = pt.GetInterface("IDB" + pt.Name);
            if (pointInterface == null) throw new Exception("اینترفیس دیتابیس برای نوع نقطه مفروض پیدا نشد.");
            // Resolves IDatabase.Save and Load overloads that take that interface; PointsID
            // invokes these through reflection.
            pointSaver = documentType.GetMethod("Save", new Type[] { pointInterface });
            pointLoader = documentType.GetMethod("Load", new Type[] { typeof(ulong), pointInterface });
            #endregion
            #region create line methods
            Type lnType = typeof(TLine);
            // Line save and load methods are resolved only when TLine is not Line and has its own
            // database interface (DesignSegment and RebarContainerSegment have none).
            var lineInterface = lnType == typeof(Line) ? null : lnType.GetInterface("IDB" + lnType.Name);
            if (lineInterface != null)
            {
                lineSaver = documentType.GetMethod("Save", new Type[] { lineInterface });
                lineLoader = documentType.GetMethod("Load", new Type[] { typeof(ulong), lineInterface });
            }
            else
            {
                // lineSaver stays at its default null here as well, so SegmentsID cannot save or
                // load segments for such line types.
                lineLoader = null;
            }
            #endregion
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Polyline()
        {
            points = new List<TPoint>();
            segments = new List<TLine>();
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Polyline(TPoint[] points, bool closedPath = false, bool readOnly = false)
        {
            this.points = new List<TPoint>();
            this.segments = new List<TLine>();

            // The array's elements are copied into a new list, so later changes to the array do
            // not affect the polyline; a null array gives an empty polyline.
            if (points != null) this.points.AddRange(points);
            this._readOnly = readOnly;
            this.closed = closedPath;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static PointPositionVersusPolyline GetPointPosition(IPolyline polyline, IPoint point, double toleranceFactor)
        {
            var t = polyline.Segments;
            // A point on a vertex or on an edge is reported before any inside test, and this also
            // holds for open polylines.
            for (int i = 0; i < t.Length; i++)
            {
                TLine linei = (TLine)t[i];
                switch (point.Position(linei, toleranceFactor))
                {
                    case PointPositionVersusLine.OnLineStartPoint:
                    case PointPositionVersusLine.OnLineEndPoint:
                        return PointPositionVersusPolyline.IsOnCorner;

                    case PointPositionVersusLine.OnLineBody:
                        return PointPositionVersusPolyline.IsOnEdge;
                }
            }
            if (!polyline.Closed) return PointPositionVersusPolyline.PolylineIsNotClosed;
            //Count rays intersections with edges of polygon
            bool inside = false;
            IPoint lastPoint = null;
            // Casts a ray from the point along the X axis and toggles inside on each crossing; an
            // odd count means inside.
            var q = new Queue<ILine>(polyline.Segments);
            while (q.Count != 0)
            {
                var deqLine = q.Dequeue();
                var intersection = deqLine.GetIntersection(point, Vector.XAxis);
                if (intersection != null)
                {
                    switch (intersection.Position(deqLine, toleranceFactor))
                    {
                        // A ray through a vertex hits two segments. If the start-point hit comes
                        // before the previous segment's end-point hit, the segment is put back in
                        // the queue to be handled after that hit has set lastPoint.
                        case PointPositionVersusLine.OnLineStartPoint:
                            if (lastPoint != null)
                            {
                                // Toggles only when the two neighbouring vertices lie on opposite
                                // sides of the ray's line, so it counts a real crossing and not a
                                // touch at a vertex.
                                if ((lastPoint.Y > point.Y) ^ (deqLine.EndPoint.Y > point.Y))
                                {
                                    inside = !inside;
                                }
                                lastPoint = null;
                            }
                            else q.Enqueue(deqLine);

                            break;
                        case PointPositionVersusLine.OnLineBody:
                            // A hit strictly inside an edge is always one crossing.
                            inside = !inside;
                            lastPoint = null;
                            break;
                        case PointPositionVersusLine.OnLineEndPoint:
                            if (lastPoint != null)
                            {
                                if ((lastPoint.Y > point.Y) ^ (deqLine.StartPoint.Y > point.Y))
                                {
                                    inside = !inside;
                                    lastPoint = null;
                                }
                            }
                            else lastPoint = deqLine.StartPoint;
                            break;
                    }
                }
            }
            return inside ? PointPositionVersusPolyline.IsInside : PointPositionVersusPolyline.IsOutside;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void AddPoint(Polyline<TPoint, TLine> polyline, int segmentIndex, Point newPoint)
        {
            if (polyline._readOnly) throw new Exception("پلی لاین فقط خواندنی است.");
            // With no points, any index is accepted and the point becomes the first vertex through
            // the Add branch below.
            if (polyline.points.Count == 0) segmentIndex = 0;
            else if (segmentIndex < (polyline.closed ? 0 : -1) || segmentIndex >= polyline.points.Count)
            { throw new Exception("سگمنت پیدا نشد."); }

            polyline.segments.Clear();
            // A new TPoint is created from the coordinates, so the polyline does not hold the
            // caller's Point instance.
            polyline._lastAddedPoint = createPoint(newPoint.X, newPoint.Y);
            if (segmentIndex == polyline.points.Count) polyline.points.Add(polyline._lastAddedPoint);
            else polyline.points.Insert(segmentIndex + 1, polyline._lastAddedPoint);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void RemovePoint(Polyline<TPoint, TLine> polyline, int pointIndex)
        {
            if (polyline._readOnly) throw new Exception("پلی لاین فقط خواندنی است.");
            if (pointIndex < 0 || pointIndex >= polyline.points.Count) throw new Exception("نقطه پیدا نشد.");

            polyline.segments.Clear();
            polyline.points.RemoveAt(pointIndex);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void Join(Polyline<TPoint, TLine> polyline1, Polyline<TPoint, TLine> polyline2)
        {
            if (polyline1._readOnly) throw new Exception("پلی لاین فقط خواندنی است.");
            // If polyline1 is empty, it first takes polyline2's first point, which makes the skip
            // below copy all of polyline2.
            if (polyline1.points.Count == 0) polyline1.points.Add(polyline2.points[0]);
            else
            {
                if (polyline2.points.Count == 0) return;
                else if (polyline1.points.Count == 0 || polyline2.points.Count == 1) return;
                else if (!IPointExtensions.GetEqualityComparer<TPoint>().Equals(polyline1.points.Last(), polyline2.points.First())) throw new Exception("دو پلی لاین در امتداد یکدیگر نیستند.");
            }

            // The appended TPoint instances are shared with polyline2, not copied.
            polyline1.points.AddRange(polyline2.points.Skip(1));
            polyline1.segments.Clear();
            polyline1._lastAddedPoint = polyline1.points.Last();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Polyline<TPoint, TLine> Reverse(Polyline<TPoint, TLine> polyline)
        {
            polyline.points.Reverse();
            polyline.segments.Clear();
            return polyline;
        }

        public bool Closed { [MethodImpl(MethodImplOptions.AggressiveInlining)] get { return closed; } }

        public ReadOnlyCollection<TPoint> Points => points.AsReadOnly();
        public ReadOnlyCollection<TLine> Segments
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Rebuilds segments only when the cache is empty. Example: points A,B,C give A-B,
                // B-C, and when closed also C-A.
                if (points.Count == 0) segments.Clear();
                else if (segments.Count == 0)
                {
                    segments.Capacity = points.Count + (closed ? 1 : 0);
                    TPoint temp = default(TPoint);
                    foreach (TPoint point in points)
                    {
                        // The first vertex has no predecessor (temp is still null), so no segment
                        // ends at it.
                        TPoint tempPoint = temp;
                        temp = point;
                        if (tempPoint != null) segments.Add(createLine(tempPoint, temp));
                    }
                    if (closed) segments.Add(createLine(points.Last(), points.First()));
                }

                return segments.AsReadOnly();
            }
        }

        public bool ReadOnly
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _readOnly; }
            // Once set to true, it can no longer be changed through this property, since even
            // setting it back to false throws; only IDBPolyline.ReadOnly can change it afterwards.
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                if (_readOnly) throw new Exception("این پلی‌لاین فقط خواندنی است");
                _readOnly = value;
            }
        }

        public TPoint LastAddedPoint { [MethodImpl(MethodImplOptions.AggressiveInlining)] get { return _lastAddedPoint; } }

        /// <summary>
        /// Returns new arrays on each call, so changing them does not affect the polyline.
        /// </summary>
        IPoint[] IPolyline.Points { [MethodImpl(MethodImplOptions.AggressiveInlining)] get { IPoint[] t = points.ToArray(); return t; } }
        ILine[] IPolyline.Segments { [MethodImpl(MethodImplOptions.AggressiveInlining)] get { ILine[] t = Segments.ToArray(); return t; } }
        bool IPolyline.Closed { [MethodImpl(MethodImplOptions.AggressiveInlining)] get { return closed; } }

        bool IDBPolyline.Closed
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return closed; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { closed = value; closedLoaded = true; }
        }
        bool IDBPolyline.ReadOnly
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return _readOnly; }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set { _readOnly = value; }
        }
        bool IDBPolyline.HasSegments
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return typeof(TLine) != typeof(Line); }
        }
        ulong[] IDBPolyline.PointsID
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                List<ulong> ret = new List<ulong>(points.Count);
                // Saves each point through the database and collects the IDs that Save returns, in
                // vertex order.
                foreach (TPoint point in points) ret.Add((ulong)pointSaver.Invoke(Document.Database, new object[] { point }));
                return ret.ToArray();
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // Closed must be set before points are loaded, because it decides the segment
                // capacity below.
                if (!closedLoaded) throw new Exception("لطفا اول پروپرتی باز یا بسته بودن را ست کنید.");
                points.Clear();
                points.Capacity = value.Length;
                segments.Clear();
                segments.Capacity = Math.Max(0, value.Length - (closed ? 0 : 1));

                for (int i = 0; i < value.Length; i++)
                {
                    TPoint pt = createPoint(0, 0);
                    pointLoader.Invoke(Document.Database, new object[] { value[i], pt });
                    // Index i - 1 appends each loaded point: for i = 0 the list is empty, and
                    // after that the index is the last vertex. AddPoint throws if the polyline is
                    // read-only at this point.
                    AddPoint(this, i - 1, (pt as IPoint).ToPoint());
                }
            }
        }
        ulong[] IDBPolyline.SegmentsID
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // The segments are derived from the points, so PointsID must be loaded first; the
                // length check in the setter relies on this.
                var currentSegments = Segments;
                List<ulong> ret = new List<ulong>(currentSegments.Count);
                foreach (TLine segment in currentSegments) ret.Add((ulong)lineSaver.Invoke(Document.Database, new object[] { segment }));
                return ret.ToArray();
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // Segments of the plain Line type have no database interface, so there is no
                // loader to call.
                if (typeof(TLine) == typeof(Line)) throw new Exception("نوع المان خط قابل بازیابی نیست.");
                var currentSegments = Segments;
                if (!(value.Length == currentSegments.Count)) throw new Exception("لطفا اول پروپرتی آیدی نقاط را ست کنید.");
                Queue<ulong> idQueue = new Queue<ulong>(value);
                // Loads each stored ID into the freshly built segment at the same position, so ID
                // order must match segment order.
                foreach (TLine line in currentSegments)
                {
                    object t = idQueue.Dequeue();
                    lineLoader.Invoke(Document.Database, new object[] { t, line });
                }

            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static TPoint createPoint(double x, double y) { return pointConstructor.Invoke(new object[] { x, y }) as TPoint; }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static TLine createLine(TPoint startPoint, TPoint endPoint) { return lineConstructor.Invoke(new object[] { startPoint, endPoint }) as TLine; }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override string ToString() => "Points: " + points.Count + " - " + (closed ? "Close" : "Open");

        private static readonly ConstructorInfo pointConstructor, lineConstructor;
        private static readonly MethodInfo pointSaver, pointLoader, lineSaver, lineLoader;

    }
    /// <summary>
    /// Uses Point and Line, so HasSegments is false and only points are stored in the database.
    /// </summary>
    public sealed class Polyline : Polyline<Point, Line>
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Polyline() : base() { }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Polyline(Point[] points = null, bool closedPath = false, bool readOnly = false) : base(points, closedPath, readOnly) { }
    }
}
