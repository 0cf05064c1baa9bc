/*
 * Extension methods over the generic Polyline<TPoint, TLine> that move between neighbouring
 * segments, offset the path, measure it, and edit or cut it. Length, area, bounds,
 * point-at-distance, Offset, Copy, Rotate, Break, Take and Skip leave the source as it is and
 * return values or new Polyline objects built from copied points. RemoveSegment, Split, Extend and
 * SmoothEdge change the source in place, through the static AddPoint and RemovePoint members of
 * Polyline<TPoint, TLine> or by calling each other. Methods that edit while walking the segments
 * iterate over a ToArray snapshot and keep a running index that is moved past every inserted
 * point. Most invalid input is reported with plain System.Exception instances.
 */
using NorreLia;
using NorreLia.Common.Basic;
using NorreLia.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Geometry
{
    public static class PolylineExtensions
    {
        #region  Namely Methods
        /// <summary>
        /// Returns the segment after baseSegment and wraps from the last segment to the first
        /// whatever Closed says, so with three segments the one at index 2 yields index 0. Lookup
        /// uses Contains and IndexOf: a segment listed twice resolves to its first occurrence, and
        /// one not in the list throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TLine SegmentAfter<TPoint, TLine>(this Polyline<TPoint, TLine> source, TLine baseSegment) where TLine : class, ILine where TPoint : class, IPoint
        {
          
            if (!source.Segments.Contains(baseSegment))
            {
               
                throw new Exception("سگمنت مبنا پیدا نشد");
            }
            var baseSegmentIndex = source.Segments.IndexOf(baseSegment);
            return baseSegmentIndex == source.Segments.Count - 1 ? source.Segments.First() : source.Segments[baseSegmentIndex + 1];
        }

        /// <summary>
        /// Mirror of SegmentAfter: the first segment wraps to the last, so with three segments
        /// index 0 yields index 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TLine SegmentBefore<TPoint, TLine>(this Polyline<TPoint, TLine> source, TLine baseSegment) where TLine : class, ILine where TPoint : class, IPoint
        {            
            if (!source.Segments.Contains(baseSegment))
            {             
                throw new Exception("سگمنت مبنا پیدا نشد");
            }
            var baseSegmentIndex = source.Segments.IndexOf(baseSegment);
            return baseSegmentIndex == 0 ? source.Segments.Last() : source.Segments[baseSegmentIndex - 1];
        }


        #endregion
        #region  Offset Methods
        /// <summary>
        /// Moves every vertex along its Bisector scaled by distance, so all segments shift by one
        /// common amount. Returns null when there are no segments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline Offset<TPoint, TLine>(this Polyline<TPoint, TLine> source, double distance) where TLine : class, ILine where TPoint : class, IPoint
        {
       
            if (source.Segments.Count == 0)
                return null;

            // Starts from an empty point set with the source's Closed flag and grows it with
            // AddPoint, one moved vertex per source point.
            Polyline offsetPolyline = new Polyline((Point[])null, source.Closed, false);
            int i = 0;
            foreach (var item in source.Points)
            {
                // i follows the foreach position, so Bisector(i) is evaluated for the same vertex
                // as item.
                offsetPolyline.AddPoint((item.ToVector() + source.Bisector(i++)*distance).ToPoint());
            }
            return offsetPolyline;
        }

        /// <summary>
        /// Offsets each segment by its own distance, distances[k] for segment k, and rebuilds the
        /// vertices where neighbouring offset segments meet. The array length must equal the
        /// segment count. An empty polyline returns null before that check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline Offset<TPoint, TLine>(this Polyline<TPoint, TLine> source, double[] distances) where TLine : class, ILine where TPoint : class, IPoint
        {
           
            if (source.Segments.Count == 0)
                return null;

            List<Point> pts = new List<Point>();
            if (source.Segments.Count != distances.Length)
            {              
                throw new Exception("تعداد فاصله ها باید با تعداد سگمنتها برابر باشد");
            }

            // p0 holds the offset end of the last segment. It is set only when the path is open or
            // its first and last segments are parallel, and it is appended after the loop so it
            // becomes the final vertex.
            Point p0 = null;
            if (source.Closed == false || source.Segments.First().IsParallelTo(source.Segments.Last()))
            {
                // In this branch each end gets its own vertex: the first point moved along the
                // first segment's normal and the last point moved along the last segment's normal.
                p0 = (source.Segments.Last().EndPoint.ToVector() + source.Segments.Last().GetNormal() * distances.Last()).ToPoint();
                pts.Add((source.Segments.First().StartPoint.ToVector() + source.Segments.First().GetNormal() * distances[0]).ToPoint());
            }
            else
                pts.Add((source.Points.First().ToVector() - source.Segments.First().GetOffsetVector(source.Segments.Last(), distances[0], distances.Last())).ToPoint());
            
            for (var i = 1; i < source.Segments.Count; i++)
            {
                
                // At a joint between parallel segments no corner can be solved, so the vertex is
                // emitted twice, once on each offset line; with different distances the two copies
                // form a step.
                if (source.Segments[i - 1].IsParallelTo(source.Segments[i]))
                {
                   
                    pts.Add((source.Points[i].ToVector() + source.Segments[i - 1].GetNormal() * distances[i - 1]).ToPoint());
                    
                    pts.Add((source.Points[i].ToVector() + source.Segments[i].GetNormal() * distances[i]).ToPoint());
                }
                else
                {
                                        
                    // Non-parallel joint: one vertex, shifted from Points[i] by the combined
                    // offset of the two segments that meet there.
                    pts.Add((source.Points[i].ToVector() - source.Segments[i - 1].GetOffsetVector(source.Segments[i], distances[i - 1], distances[i])).ToPoint());
                }
            }

            if (p0 != null)
                pts.Add(p0);

            // With n segments and no parallel joints, an open path yields n + 1 vertices (start, n
            // - 1 joints, p0) and a closed path yields n.
            Polyline offsetPolyline = new Polyline(pts.ToArray(), source.Closed, true);

            return offsetPolyline;
        }

        /// <summary>
        /// Returns the shift vector for the vertex at pointIndex, built from the normals of the
        /// segments before and after it. Returns null when there are no segments and throws for an
        /// index outside Points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Vector Bisector<TPoint, TLine>(this Polyline<TPoint, TLine> source, int pointIndex) where TLine : class, ILine where TPoint : class, IPoint
        {       
            if (source.Segments.Count == 0)
                return null;

            if (pointIndex < 0 || pointIndex > source.Points.Count - 1)
                throw new Exception("شماره پوینت مورد نظر یافته نشد.");

            Vector v1, v2;

            if (source.Closed)
            {
                // On a closed path vertex 0 sits between the last and the first segment, so the
                // ring wraps here.
                if (pointIndex == 0)
                {
                    v1 = source.Segments.Last().GetNormal();
                    v2 = source.Segments.First().GetNormal();
                }
                else
                {
                    v1 = source.Segments[pointIndex - 1].GetNormal();
                    v2 = source.Segments[pointIndex].GetNormal();
                }
            }
            else
            {
                // An end of an open path has only one neighbouring segment. The missing side is
                // set to null, and the single normal is returned as it is.
                if (pointIndex == 0)
                {
                    v1 = null;
                    v2 = source.Segments.First().GetNormal();
                }
                else if (pointIndex == source.Points.Count - 1)
                {
                    v1 = source.Segments.Last().GetNormal();
                    v2 = null;
                }
                else
                {
                    v1 = source.Segments[pointIndex - 1].GetNormal();
                    v2 = source.Segments[pointIndex].GetNormal();
                }
            }

            if (v1 == null)
                return v2;

            // Parallel normals, as on a straight run, also return v1 alone, so the division below
            // runs only where the two normals are not parallel.
            if (v2 == null || v1.IsParallelTo(v2))
                return v1;

            double det = v1 * v2;
            return new Vector((v2.Y - v1.Y) / det, (v1.X - v2.X) / det);
        }

        #endregion
        #region  Methods
        /// <summary>
        /// Copies each vertex through ToPoint into a new non-generic Polyline that keeps the Closed
        /// flag; the source stays unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline ToPolyline<TPoint, TLine>(this Polyline<TPoint, TLine> source)
            where TLine : class, ILine where TPoint : class, IPoint
        {     
            Point[] pts = source.Points.ToList().ConvertAll(point => point.ToPoint()).ToArray();
            return new Polyline(pts, source.Closed, false);
        }

        /// <summary>
        /// Total path length. It is 0 for no points and the sum of all segments when closed, the
        /// closing segment included. Otherwise it is the distance to the last point, taken from the
        /// overload below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetLength<TPoint, TLine>(this Polyline<TPoint, TLine> source) where TLine : class, ILine where TPoint : class, IPoint
        {
         
            if (source.Points.Count == 0)
                return 0.0;

            if (source.Closed)
                return source.Segments.Sum(line => line.GetLength());

            return source.GetLength(source.Points.Last());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetLength<TPoint, TLine>(this Polyline<TPoint, TLine> source, TPoint toPoint) where TLine : class, ILine where TPoint : class, IPoint
        {
            
            double length = 0.0;
            // First pass matches by reference: == on the class-constrained TPoint compares
            // instances. It stops only at a vertex object of this polyline and returns the lengths
            // of all segments before it.
            foreach (var line in source.Segments)
            {
                if (line.StartPoint == toPoint)
                    return length;

                length += line.GetLength();
            }
            // The first pass ends with the full length, which is the answer only when toPoint is
            // the last vertex object itself. Otherwise a second pass measures geometrically.
            if (source.Points.Last() != toPoint)
            {
               
                length = 0.0;
                foreach (var line in source.Segments)
                {
                    // Example: segments of length 3 and 4 and a point on the body of the second, 1
                    // from its start, give 3 + 1 = 4. A point on no segment throws.
                    var pos = toPoint.Position(line);
                    if (pos == PointPositionVersusLine.OnLineStartPoint)
                        return length;
                    if (pos == PointPositionVersusLine.OnLineBody)
                        return length + toPoint.DistanceTo(line.StartPoint);
                    if (pos == PointPositionVersusLine.OnLineEndPoint)
                        return length + line.GetLength();
                    length += line.GetLength();
                }

                throw new Exception("Point is not on Polyline path");
            }
            else
                return length;
        }

        /// <summary>
        /// Builds the corner from the largest X and the largest Y taken independently, so it need
        /// not be a vertex. An empty point list makes Max throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetTopRight<TPoint, TLine>(this Polyline<TPoint, TLine> source) where TLine : class, ILine where TPoint : class, IPoint
        {           
            double x = source.Points.Max(point => point.X);
            double y = source.Points.Max(point => point.Y);
            return new Point(x, y);
        }

        /// <summary>
        /// Same as GetTopRight, using the minima.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetBottomLeft<TPoint, TLine>(this Polyline<TPoint, TLine> source) where TLine : class, ILine where TPoint : class, IPoint
        {           
            double x = source.Points.Min(point => point.X);
            double y = source.Points.Min(point => point.Y);
            return new Point(x, y);
        }

        /// <summary>
        /// Signed area from the trapezoid form of the shoelace sum over every edge, starting with
        /// the closing edge from the last point to the first. For (0,0),(1,0),(1,1),(0,1) three
        /// terms are 0 and the edge (1,1)→(0,1) adds -1, so this counter-clockwise order gives -1
        /// and the reverse order gives +1. Open polylines throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetArea<TPoint, TLine>(this Polyline<TPoint, TLine> source) where TLine : class, ILine where TPoint : class, IPoint
        {
          
            if (!source.Closed) throw new Exception("مساحت برای پلی\u200Cلاینهای باز قابل محاسبه نیست.");

            var previousPoint = source.Points.Last();
            double area = 0;
            foreach (var point in source.Points)
            {

                area += (point.X - previousPoint.X) * (point.Y + previousPoint.Y) / 2;
                previousPoint = point;
            }
            return area;
        }

        #endregion
        #region  Edit Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddPoint<TPoint, TLine>(this Polyline<TPoint, TLine> source, int segmentIndex, Point point) where TLine : class, ILine where TPoint : class, IPoint
        {
            Polyline<TPoint, TLine>.AddPoint( source, segmentIndex, point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddPoint<TPoint, TLine>(this Polyline<TPoint, TLine> source, Point point) where TLine : class, ILine where TPoint : class, IPoint
        {
            Polyline<TPoint, TLine>.AddPoint(source, source.Points.Count - 1, point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemovePoint<TPoint, TLine>(this Polyline<TPoint, TLine> source, int index) where TLine : class, ILine where TPoint : class, IPoint
        {
            Polyline<TPoint, TLine>.RemovePoint(source, index);
        }

        /// <summary>
        /// IndexOf follows the list's equality; a point not in the list gives -1, which is handed
        /// on unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemovePoint<TPoint, TLine>(this Polyline<TPoint, TLine> source, TPoint point) where TLine : class, ILine where TPoint : class, IPoint
        {
           Polyline<TPoint, TLine>.RemovePoint(source, source.Points.IndexOf(point));
        }

        /// <summary>
        /// Drops one segment. The first and last segments go by removing their outer point. A
        /// middle segment is replaced by the point where its neighbours meet when both are
        /// extended, or by its own midpoint when GetIntersection returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RemoveSegment<TPoint, TLine>(this Polyline<TPoint, TLine> source, int segmentIndex) where TLine : class, ILine where TPoint : class, IPoint
        {
            if (segmentIndex == 0)
                source.RemovePoint(0);
            else if (segmentIndex == source.Segments.Count - 1)
                source.RemovePoint(source.Points.Count - 1);
            else
            {
                // Computed before any removal, while segments segmentIndex-1 and segmentIndex+1
                // still exist.
                var intersecPoint = source.Segments[segmentIndex-1].GetIntersection(source.Segments[segmentIndex+1],IntersectLineExtension.ExtendBoth);
                if (intersecPoint == null)
                    intersecPoint= source.Segments[segmentIndex].GetMidPoint();

                // Both calls use segmentIndex because the list shifts. With points P0..P4 and
                // segmentIndex 2, the first call removes P2 and the second removes P3, leaving P0,
                // P1, P4. The new point then goes into segment 1, which now runs P1→P4.
                source.RemovePoint(segmentIndex);
                source.RemovePoint(segmentIndex);
                source.AddPoint(segmentIndex-1, intersecPoint);

            }
        }

        #endregion

        #region  Util Methods
        /// <summary>
        /// Returns a new Polyline with every point copied and moved by vector; the source is not
        /// changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline Copy<TPoint, TLine>(this Polyline<TPoint, TLine> source, Vector vector) where TLine : class, ILine where TPoint : class, IPoint
        {
            return  new Polyline(source.Points.ToList().ConvertAll(item => item.Copy(vector)).ToArray(),
                source.Closed, false);
           
        }

        /// <summary>
        /// Returns a new Polyline with every point rotated by angle about basePoint; the source is
        /// not changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline Rotate<TPoint, TLine>(this Polyline<TPoint, TLine> source, IPoint basePoint, double angle) where TLine : class, ILine where TPoint : class, IPoint
        {
           
            return new Polyline(source.Points.ToList().ConvertAll(item => item.Rotate(basePoint, angle)).ToArray(),
                                     source.Closed, false);
            
        }

        /// <summary>
        /// Cuts every segment longer than maximumLength into count = ceil(length / maximumLength)
        /// equal pieces, then changes the source in place and returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline<TPoint, TLine> Split<TPoint, TLine>(
            this Polyline<TPoint, TLine> source, double maximumLength) where TLine : class, ILine where TPoint : class, IPoint
        {
            int index = 0;
            // Iterates a snapshot because AddPoint grows Segments; index tracks where the current
            // original segment now sits.
            foreach (var line in source.Segments.ToArray())
            {
                var length = line.GetLength();
                if (length > maximumLength)
                {
                    var count = Convert.ToInt32(Math.Ceiling(length / maximumLength));
                    var vector1 = line.StartPoint.ToVector();
                    var vector2 = line.EndPoint.ToVector();

                    // Example: length 10 and maximum 4 give count 3. For i = 1 the point (v1 +
                    // 2·v2)/3, two thirds along, is inserted; for i = 2 the point (2·v1 + v2)/3,
                    // one third along, goes into the first piece. The points end up in order, and
                    // each piece is 10/3 long.
                    for (int i = 1; i < count; i++)
                        source.AddPoint(index, ((i * vector1 + (count - i) * vector2) / count).ToPoint());

                    // Together with the increment below, index moves forward by count, past all
                    // pieces of this segment.
                    index += count - 1;
                }

                index++;
            }
            return source;
        }

        /// <summary>
        /// Inserts point into each segment whose body it lies on; touching only an endpoint adds
        /// nothing. The extra index++ skips the newly created piece.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline<TPoint, TLine> Split<TPoint, TLine>(this Polyline<TPoint, TLine> source, Point point) where TLine : class, ILine where TPoint : class, IPoint
        {
            var index =0;
            foreach (var line in source.Segments.ToArray())
            {
                if (point.Position(line) == PointPositionVersusLine.OnLineBody)
                    source.AddPoint(index++, point);

                index++;
            }
            return source;
        }

        /// <summary>
        /// Inserts the intersection with line, found with the Include2ndPoints option, into each
        /// segment that has one, and steps index past each new piece.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline<TPoint, TLine> Split<TPoint, TLine>(this Polyline<TPoint, TLine> source, Line line) where TLine : class, ILine where TPoint : class, IPoint
        {
            var index = 0;
            foreach (var item in source.Segments.ToArray())
            {
                var intersectPoint = item.GetIntersection(line, IntersectLineExtension.Include2ndPoints);
                
                if (intersectPoint != null)
                    source.AddPoint(index++, intersectPoint);

                index++;
            }
            return source;
        }

        /// <summary>
        /// Inserts all intersections of each segment with lines. Each insertion advances i to the
        /// piece after the last point, so points fall into the right pieces when GetIntersections
        /// lists them from the segment's start onward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline<TPoint, TLine> Split<TPoint, TLine>(this Polyline<TPoint, TLine> source, Line[] lines) where TLine : class, ILine where TPoint : class, IPoint
        {          
            int i = 0;
            foreach (var item in source.Segments.ToArray())
            {
                Array.ForEach(item.GetIntersections(lines, IntersectLineExtension.Include2ndPoints), intersectPoint => source.AddPoint(i++, intersectPoint));
                i++;
            }
            return source;
        }

        /// <summary>
        /// Splits the path at breakPoint on segment segmentIndex into two open polylines that both
        /// start at the break point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PairOfValuesBA<Polyline> Break<TPoint, TLine>(this Polyline<TPoint, TLine> source, int segmentIndex, Point breakPoint) where TLine : class, ILine where TPoint : class, IPoint
        {           
            if (segmentIndex >= source.Segments.Count)
            {               
                throw new Exception("تعداد سگمنتهای پلی\u200Cلاین مفروض کمتر از شماره سگمنت مفروض است.");
            }

            var points = source.Points.ToList().ConvertAll(item => item.ToPoint());
            var position = breakPoint.Position(source.Segments[segmentIndex]);
            int breakIndex;

            // On the start point the break vertex already exists at segmentIndex, and on the end
            // point it exists at segmentIndex + 1. On the body the point is inserted there into
            // the copied list.
            if (position == PointPositionVersusLine.OnLineStartPoint)
                breakIndex = segmentIndex;
            else if (position == PointPositionVersusLine.OnLineBody)
            {
                breakIndex = segmentIndex + 1;
                points.Insert(breakIndex, breakPoint);
            }
            else if (position == PointPositionVersusLine.OnLineEndPoint)
                breakIndex = segmentIndex + 1;
            else throw new Exception("نقطه مفروض روی سگمنت مفروض قرار ندارد");



            PairOfValuesBA<Polyline> polylines = new PairOfValuesBA<Polyline>();

            // For a closed ring the list is rotated to begin at the break vertex and closed by
            // repeating it. Before walks the whole ring forward and After walks the same ring
            // backward. Example: points A,B,C,D with breakIndex 2 become C,D,A,B,C and C,B,A,D,C.
            if (source.Closed)
            {
                points.AddRange(points.Take(breakIndex).ToArray());
                points.RemoveRange(0, breakIndex);
                points.Add(points.First());

                polylines.Before = new Polyline(points.ToArray(), false, true);

                points.Reverse();
                polylines.After = new Polyline(points.ToArray(), false, true);
            }
            else
            {

                // Open path example: points P0..P3 and a point Q on the body of segment 1 give
                // P0,P1,Q,P2,P3 with breakIndex 2. Before is then Q,P1,P0 and After is Q,P2,P3.
                var halfPts = points.Take(breakIndex + 1).ToList();
                halfPts.Reverse();
                polylines.Before = new Polyline(halfPts.ToArray(), false, true);
                polylines.After = new Polyline(points.Skip(breakIndex).ToArray(), false, true);
            }

            return polylines;
        }

        /// <summary>
        /// Finds the segment by IndexOf, so a duplicate resolves to its first occurrence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PairOfValuesBA<Polyline> Break<TPoint, TLine>(this Polyline<TPoint, TLine> source, TLine segment, Point breakPoint) where TLine : class, ILine where TPoint : class, IPoint
        {

            if (!source.Segments.Contains(segment))
            {               
                throw new Exception("سگمنت مورد نظر پیدا نشد");
            }

            return source.Break(source.Segments.IndexOf(segment), breakPoint);
        }

        /// <summary>
        /// Uses the first segment the point touches by body or endpoint, so a shared vertex is
        /// broken on the earlier segment, at its end point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PairOfValuesBA<Polyline> Break<TPoint, TLine>(this Polyline<TPoint, TLine> source, Point point) where TLine : class, ILine where TPoint : class, IPoint
        {
            int segmentIndex = 0;
            foreach (var segment in source.Segments.ToArray())
            {
                if ((point.Position(segment) & PointPositionVersusLine.OnLineBodyOrPoints) != 0)
                    return source.Break(segmentIndex, point);

                 segmentIndex++;
            }
            throw new Exception("نقطه مفروض روی پلی\u200Cلاین قرار ندارد");
        }

        /// <summary>
        /// Breaks at the point GetPointAt finds at distance length, so the path must be open and
        /// long enough.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PairOfValuesBA<Polyline> Break<TPoint, TLine>(this Polyline<TPoint, TLine> source, double length) where TLine : class, ILine where TPoint : class, IPoint
        {
           
           return source.Break(source.GetPointAt(length));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline<TPoint, TLine> Extend<TPoint, TLine>(this Polyline<TPoint, TLine> source, double length) where TPoint : class, IPoint where TLine : class, ILine
        { 
            
            return source.Extend(new PairOfValuesSE<double>() { Start = length, End = length });
        }

        /// <summary>
        /// Moves the first point back along the first segment's direction by length.Start and the
        /// last point forward along the last segment's direction by length.End; negative values
        /// pull the ends inward. Both new points are computed before the originals are removed,
        /// because removal changes First and Last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline<TPoint, TLine> Extend<TPoint, TLine>(this Polyline<TPoint, TLine> source, PairOfValuesSE<double> length) where TPoint : class, IPoint where TLine : class, ILine
        {           
            var points = new PairOfValuesSE<Point>()
            {
                Start = source.Points.First().Copy(-length.Start * source.Segments.First().ToVector().GetUnit()),
                End = source.Points.Last().Copy(length.End * source.Segments.Last().ToVector().GetUnit())
            };

            source.RemovePoint(0);
            source.RemovePoint(source.Points.Count - 1);

            source.AddPoint(-1, points.Start);
            source.AddPoint(points.End);

            return source;
        }

        /// <summary>
        /// Walks the segments, placing a trial point length - lengthTotal along each one from its
        /// start, and returns the first trial point that lands on that segment. Example: for
        /// segments of length 3 and 4 and length 5, the trial on the first is 5 along and misses.
        /// lengthTotal becomes 3, and the trial 2 along the second lands on its body. Exactly 3
        /// returns the first segment's end point, and anything beyond the path throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point GetPointAt<TPoint, TLine>(this Polyline<TPoint, TLine> source, double length) where TLine : class, ILine where TPoint : class, IPoint
        {
           
            if (length < 0.0)
            {              
                throw new Exception("محل نقطه نمی\u200Cتواند منفی یا بزرگتر از طول پلی\u200Cلاین باشد.");
            }

            if (source.Closed)
            {               
                throw new Exception("تنها در پلی\u200Cلاینهای باز می\u200Cتوان نقطه مشخصی را محاسبه کرد");
            }

            if (source.Segments.Count == 0)
            {               
                throw new Exception("تنها از پلی\u200Cلاینهای دارای حداقل یک سگمنت می\u200Cتوان طول مشخصی را محاسبه کرد");
            }

            double lengthTotal = 0;
            foreach (var segment in source.Segments)
            {
                var pt = segment.StartPoint.Copy(segment.ToVector().GetUnit() * (length - lengthTotal));
                if ((pt.Position(segment) & PointPositionVersusLine.OnLineBodyOrPoints) != 0)
                    return pt;                
                lengthTotal += segment.GetLength();
            }
            throw new Exception("طول پلی\u200Cلاین از طول خواسته شده کوتاهتر است.");
        }

        /// <summary>
        /// Reverses Break's Before half, which runs from the break back to the start, so the result
        /// runs from the first point to the point at length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline Take<TPoint, TLine>(this Polyline<TPoint, TLine> source, double length) where TLine : class, ILine where TPoint : class, IPoint
        {
           
            return new Polyline(source.Break(length).Before.Points.Reverse().ToArray(), false, true);
        }

        /// <summary>
        /// After already runs from the point at length to the end of the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline Skip<TPoint, TLine>(this Polyline<TPoint, TLine> source, double length) where TLine : class, ILine where TPoint : class, IPoint
        {
           
            return source.Break(length).After;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Join<TPoint, TLine>(this Polyline<TPoint, TLine> source, Polyline<TPoint, TLine> polyline) where TLine : class, ILine where TPoint : class, IPoint
        {
           
            Polyline<TPoint, TLine>.Join(source, polyline);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polyline<TPoint, TLine> Reverse<TPoint, TLine>(this Polyline<TPoint, TLine> source)
            where TLine : class, ILine where TPoint : class, IPoint
        {
           
            return Polyline<TPoint, TLine>.Reverse(source);
        }

        /// <summary>
        /// Removes middle vertices that lie in line with their neighbours, using a sliding window
        /// of three points over a queue copy of Points. Needs at least three points.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SmoothEdge<TPoint, TLine>(this Polyline<TPoint, TLine> source)
   where TLine : class, ILine where TPoint: class, IPoint
        {         
            if (source.Points.Count >= 3)
            {
                var ptsLst = new Queue<TPoint>(source.Points);
                if (source.Closed)
                {
                    // For a closed ring the first two points are enqueued again, so the triples
                    // that wrap over the start are checked too.
                    ptsLst.Enqueue(source.Points[0]);
                    ptsLst.Enqueue(source.Points[1]);
                }
                TPoint point1;
                var point2 = ptsLst.Dequeue();
                var point3 = ptsLst.Dequeue();
                while (ptsLst.Count != 0)
                {
                    point1 = point2;
                    point2 = point3;
                    point3 = ptsLst.Dequeue();
                    // The test is point2's Position against the line point1→point3, matched
                    // against any OnLineRay flag.
                    if (point1 != null && (point2.Position(new Line(point1.ToPoint(), point3.ToPoint())) & PointPositionVersusLine.OnLineRay) != 0)
                    {                        
                        // After a removal point2 is set back to point1, so the next triple keeps
                        // the last surviving vertex as its left neighbour. Example: with
                        // (0,0),(1,0),(2,0),(2,1), if (1,0) matches and is removed, the next
                        // triple is (0,0),(2,0),(2,1).
                        source.RemovePoint(point2);                        
                        point2 = point1;
                    }
                }
            }
        }

        /// <summary>
        /// Removes, through RemoveSegment, every segment no longer than removeableSegmentLength,
        /// judged by the lengths in the snapshot taken before any removal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SmoothEdge<TPoint, TLine>(this Polyline<TPoint, TLine> source, double removeableSegmentLength)
 where TLine : class, ILine where TPoint: class, IPoint
        {          
            int index = 0;
            foreach (var item in source.Segments.ToArray())
            {
                if (item.GetLength() <= removeableSegmentLength)
                {
                    // index is not advanced after a removal: the source now has one segment fewer,
                    // so the next original segment sits at the same index.
                    source.RemoveSegment(index);
                }
                else index++;
            }
        }


        #endregion

    }
}
