/*
 * Builds a set of polygons either from overlapping rectangles or from loose line segments, then
 * reports combined area-weighted measures over them. The rectangle constructor collects corners
 * and pairwise edge crossings, drops any that lie inside a rectangle, and walks from the
 * lower-left point to the nearest reachable unused point along shared edges, closing a ring
 * whenever no step is left. The line constructor chains segments that share endpoints into point
 * lists, preferring to start at a segment with exactly one neighbour. Centroid and
 * AreaAndCentroidAtDirX both sum per-polygon results from _polygons, weighted by area.
 */
namespace BuildingModel.Geometry
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MultiPolygon
    {
        /// <summary>
        /// Rings produced by a constructor or assigned through Polygons; both measurements loop
        /// over this list, so a null list makes them throw.
        /// </summary>
        private List<Polygon> _polygons;

        /// <summary>
        /// Sums each polygon's area and X-centroid for the given bounds; the result is the
        /// area-weighted mean, e.g. areas 2 at x=1 and 6 at x=5 give (2·1+6·5)/8 = 4. Only the two
        /// ref outputs are written, once, after the loop; a zero total area makes centroidX NaN
        /// through 0/0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AreaAndCentroidAtDirX(double lowerBoundaryX, double upperBoundaryX, ref double area, ref double centroidX)
        {
            double areaPolygon = 0;
            double areaPolygonCentroidX = 0;
            double tempArea = 0;
            double tempCentroidX = 0;

            foreach (Polygon polygon in _polygons)
            {
                // The temporaries are reused across polygons; each call's results are folded into
                // the sums before the next call overwrites them.
                polygon.AreaAndCentroidAtDirX(lowerBoundaryX, upperBoundaryX, ref tempArea,
                    ref tempCentroidX);
                areaPolygon += tempArea;
                areaPolygonCentroidX += tempArea * tempCentroidX;
            }

            area = areaPolygon;
            centroidX = areaPolygonCentroidX / areaPolygon;
        }

        #region Public Properties
        /// <summary>
        /// Returns the list itself, not a copy, so callers who edit it change what Centroid and
        /// AreaAndCentroidAtDirX see.
        /// </summary>
        public List<Polygon> Polygons
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _polygons; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _polygons = value; }
        } 
        #endregion // Public Properties

        #region Constructors
        /// <summary>
        /// Traces the outline rings of a union of rectangles. Each rectangle needs four Points and
        /// four Lines, indexed as used below, because every vertex is tagged with the two edges it
        /// lies on and the walk moves only between points sharing such an edge.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MultiPolygon(List<Rectangle> rectangles)
        {
            _polygons = new List<Polygon>();

            double xLeft;
            double yDown;

            IntersectPoint lastPoint;

            double tolerance = 0.02;

            List<IntersectPoint> allPoints = new List<IntersectPoint>();

            IntersectPoint thisPoint = new IntersectPoint();

            // Corner k is paired with Lines[k-1] and Lines[k], wrapping so corner 0 gets Lines[3]
            // and Lines[0]; these pairs feed HasCommonLineWith during the walk.
            foreach (Rectangle rec in rectangles)
            {
                thisPoint = new IntersectPoint();
                thisPoint.Point = rec.Points[0];
                thisPoint.Line1 = rec.Lines[0];
                thisPoint.Line2 = rec.Lines[3];
                allPoints.Add(thisPoint);

                thisPoint = new IntersectPoint();
                thisPoint.Point = rec.Points[1];
                thisPoint.Line1 = rec.Lines[0];
                thisPoint.Line2 = rec.Lines[1];
                allPoints.Add(thisPoint);

                thisPoint = new IntersectPoint();
                thisPoint.Point = rec.Points[2];
                thisPoint.Line1 = rec.Lines[1];
                thisPoint.Line2 = rec.Lines[2];
                allPoints.Add(thisPoint);

                thisPoint = new IntersectPoint();
                thisPoint.Point = rec.Points[3];
                thisPoint.Line1 = rec.Lines[2];
                thisPoint.Line2 = rec.Lines[3];
                allPoints.Add(thisPoint);
            }

            // Each pair of distinct rectangles is tested once, since j starts at i+1, and every
            // edge of one is intersected with every edge of the other, unextended, within the
            // tolerance. A crossing gets fresh copies of the point and both edges, so it is tagged
            // as lying on an edge of each rectangle.
            for (int i = 0; i < rectangles.Count; i++)
            {
                for (int j = i + 1; j < rectangles.Count; j++)
                {
                    foreach (Line line1 in rectangles[i].Lines)
                    {
                        foreach (Line line2 in rectangles[j].Lines)
                        {
                            Point2D isPoint = null;
                            isPoint = Operations.IntersectLineLine(line1, line2, eExtendLines.None,
                                tolerance);
                            if (isPoint != null)
                            {
                                thisPoint = new IntersectPoint();
                                thisPoint.Point = new Point2D(isPoint.LocX, isPoint.LocY);
                                thisPoint.Line1 = new Line(line1.Point1, line1.Point2);
                                thisPoint.Line2 = new Line(line2.Point1, line2.Point2);
                                allPoints.Add(thisPoint);
                            }
                        }
                    }
                }
            }

            // Points inside the covered area cannot lie on the outline, so they are dropped; i--
            // keeps the index on the element that slid into the removed slot.
            for (int i = 0; i < allPoints.Count; i++)
            {
                if (Operations.IsPointIntoRectangles(allPoints[i].Point, rectangles))
                {
                    allPoints.RemoveAt(i);
                    i--;
                }
            }

            // The first ring starts at the leftmost point, taking the lowest among ties; these
            // comparisons are exact, not tolerance-based.
            xLeft = allPoints.Select(p => p.Point.LocX).Min();
            List<IntersectPoint> leftPoints = allPoints.FindAll(p => p.Point.LocX == xLeft);
            yDown = leftPoints.Select(p => p.Point.LocY).Min();

            lastPoint = leftPoints.Find(p => p.Point.LocY == yDown);
            List<IntersectPoint> otherPoints = new List<IntersectPoint>();

            List<IntersectPoint> polyPoints = new List<IntersectPoint>();
            polyPoints.Add(lastPoint);

            // Several entries can share a location, such as a corner that is also a crossing, so
            // all of them are marked used together and the walk cannot step back onto that spot.
            for (int i = 0; i < allPoints.Count; i++)
            {
                if (allPoints[i].Point.HasEqualLocationWith(lastPoint.Point, tolerance))
                {
                    allPoints[i].Used = true;
                }
            }

            while (true)
            {
                otherPoints = new List<IntersectPoint>();
                // Neighbours are gathered through every entry at the current location, used or
                // not, because each carries its own edge tags; a candidate may appear in
                // otherPoints more than once.
                List<IntersectPoint> connectedPoints =
                    allPoints.FindAll(p => p.Point.HasEqualLocationWith(lastPoint.Point, tolerance));

                foreach (IntersectPoint thePoint in connectedPoints)
                {
                    otherPoints.AddRange(
                        allPoints.FindAll(
                            p => !p.Used && p.HasCommonLineWith(thePoint)));
                }

                // A step is rejected if any sample on the segment from the current point, at
                // fractions 0.02 apart and short of both ends, falls inside a rectangle; this
                // keeps the walk on the boundary instead of cutting across covered area. The break
                // leaves the sampling loop once the candidate is removed.
                for (int i = 0; i < otherPoints.Count; i++)
                {
                    double tt = 0.02;
                    while (tt <= 1 - 0.02)
                    {
                        Point2D pInter = new Point2D(lastPoint.Point.LocX + tt * (otherPoints[i].Point.LocX-lastPoint.Point.LocX), lastPoint.Point.LocY + tt * (otherPoints[i].Point.LocY-lastPoint.Point.LocY));
                        if (Operations.IsPointIntoRectangles(pInter, rectangles))
                        {
                            otherPoints.RemoveAt(i);
                            i--;
                            break;
                        }
                        tt += 0.02;
                    }
                }

                if (otherPoints == null || otherPoints.Count == 0)
                {
                    // A ring is kept only when it has at least two vertices; a lone point is
                    // dropped and the trace goes on to the next unused point.
                    if (polyPoints.Count > 1)
                    {
                        _polygons.Add(new Polygon(polyPoints.Select(p => p.Point).ToList()));
                    }

                    // Later rings start from the first unused point in list order, not from a
                    // leftmost point; the outer loop ends only when no unused point remains.
                    polyPoints = new List<IntersectPoint>();
                    IntersectPoint theNextPoint = allPoints.Find(p => !p.Used);
                    if (theNextPoint == null)
                        break;

                    lastPoint = theNextPoint;
                    polyPoints.Add(lastPoint);

                    for (int i = 0; i < allPoints.Count; i++)
                    {
                        if (allPoints[i].Point.HasEqualLocationWith(lastPoint.Point, tolerance))
                        {
                            allPoints[i].Used = true;
                        }
                    }
                }
                else
                {
                    // The nearest surviving candidate becomes the next vertex; if two are equally
                    // near, Find returns the first in otherPoints order. Its co-located entries
                    // are then marked used.
                    double minDistance = otherPoints.Select(p => p.Point.DistanceTo(lastPoint.Point))
                        .Min();
                    lastPoint = otherPoints.Find(
                        p => p.Point.DistanceTo(lastPoint.Point) == minDistance);

                    polyPoints.Add(lastPoint);

                    for (int i = 0; i < allPoints.Count; i++)
                    {
                        if (allPoints[i].Point.HasEqualLocationWith(lastPoint.Point, tolerance))
                        {
                            allPoints[i].Used = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Chains segments into point rings. The first unused segment touching exactly one other
        /// unused segment is chosen as the start; when none does, count runs off the end and the
        /// last segment is taken. HasCommonPointWith writes the shared point into commonPoint by
        /// reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MultiPolygon(List<Line> lines)
        {
            _polygons = new List<Polygon>();

            Line lastLine;
            Point2D commonPoint = null;

            int count = 0;

            for (count = 0; count < lines.Count; count++)
            {
                int countTangePoints = 0;
                if (!lines[count].Used)
                {
                    for (int j = 0; j < lines.Count; j++)
                    {
                        if (count == j || lines[j].Used)
                            continue;

                        if (lines[count].HasCommonPointWith(lines[j], ref commonPoint))
                        {
                            countTangePoints++;
                        }
                    }

                    if (countTangePoints == 1)
                        break;
                }
            }

            if (count == lines.Count)
                count--;

            lastLine = lines[count];
            lastLine.Used = true;

            List<Point2D> polyPoints = new List<Point2D>();

            // Example: A (0,0)-(1,0), B (1,0)-(1,1), C (1,1)-(0,1). A touches only B, so it
            // starts; meeting B at (1,0) stores A's far end (0,0), then (1,0); C adds (1,1); at
            // the dead end C's point other than (1,1), i.e. (0,1), is appended, giving
            // [(0,0),(1,0),(1,1),(0,1)].
            while (true)
            {
                // Only unused lines are tested and Find stops at the first match, so the matching
                // line's call is the last one made with commonPoint.
                Line nextLine = lines.Find(l => !l.Used && l.HasCommonPointWith(lastLine, ref commonPoint));

                // A dead end closes the current chain by appending the end of lastLine that
                // differs from the last stored point. A segment with no neighbours leaves
                // polyPoints empty, so it is marked used but yields no polygon.
                if (nextLine == null)
                {
                    if (polyPoints.Count != 0)
                    {
                        if (!lastLine.Point1.HasEqualLocationWith(polyPoints.Last(), 0.02))
                        {
                            polyPoints.Add(lastLine.Point1);
                        }
                        else
                            polyPoints.Add(lastLine.Point2);

                        _polygons.Add(new Polygon(polyPoints));
                        polyPoints = new List<Point2D>();

                    }

                    nextLine = lines.Find(l => !l.Used);
                    if (nextLine == null)
                        return;

                    // The start search is repeated over the remaining unused lines; with no
                    // single-neighbour line, the first unused one is taken.
                    for (count = 0; count < lines.Count; count++)
                    {
                        int countTangePoints = 0;
                        if (!lines[count].Used)
                        {
                            for (int j = 0; j < lines.Count; j++)
                            {
                                if (count == j || lines[j].Used)
                                    continue;

                                if (lines[count].HasCommonPointWith(lines[j], ref commonPoint))
                                {
                                    countTangePoints++;
                                }
                            }

                            if (countTangePoints == 1)
                                break;
                        }
                    }

                    if (count == lines.Count)
                        lastLine = lines.Find(l => !l.Used);
                    else
                        lastLine = lines[count];

                    lastLine.Used = true;
                }
                else
                {
                    // The first step also stores the far end of the starting segment, the endpoint
                    // not at the shared point, so the chain begins at its open end.
                    if (polyPoints.Count == 0)
                    {
                        if (!lastLine.Point1.HasEqualLocationWith(commonPoint, 0.02))
                        {
                            polyPoints.Add(lastLine.Point1);
                        }
                        else
                            polyPoints.Add(lastLine.Point2);
                    }

                    polyPoints.Add(commonPoint);
                    lastLine = nextLine;
                    lastLine.Used = true;
                }
            }
        }

        /// <summary>
        /// Keeps the given list itself, so later changes the caller makes to it are seen by this
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MultiPolygon(List<Polygon> polygons)
        {
            _polygons = new List<Polygon>();

            _polygons = polygons;
        }
        #endregion // Constructors

        #region Public Properties
        /// <summary>
        /// Area-weighted mean of each polygon's Center: areas 1 at (0,0) and 3 at (4,0) give (12/4,
        /// 0) = (3, 0). Area and Center are read once per polygon; a zero total area makes both
        /// coordinates NaN.
        /// </summary>
        public Point2D Centroid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                double area = 0;
                double centroidSumX = 0;
                double centroidSumY = 0;

                double resolveCentroidX;
                double resolveCentroidY;

                foreach (Polygon poly in _polygons)
                {
                    double thisArea = poly.Area;
                    Point2D thisCentroid = poly.Center;

                    area += thisArea;
                    centroidSumX += thisArea * thisCentroid.LocX;
                    centroidSumY += thisArea * thisCentroid.LocY;
                }

                resolveCentroidX = centroidSumX / area;
                resolveCentroidY = centroidSumY / area;

                return new Point2D(resolveCentroidX, resolveCentroidY);
            }
        }
        #endregion // Public Properties
    } // MultiPolygon
} // BuildingModel.Geometry
