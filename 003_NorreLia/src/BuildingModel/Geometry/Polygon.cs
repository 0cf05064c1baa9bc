/*
 * Represents a closed polygon as an ordered vertex list and derives its area, x-centroid, center,
 * perimeter, edges, point containment and cross-section lengths from it. Area and center are
 * estimated numerically: the bounding box is cut into 100 strips, the mid-line of each strip is
 * intersected with the polygon through Operations.IntersectLinePolygon, the sorted crossing
 * coordinates are paired into inside segments, and each segment length times the strip width is
 * summed. Edges are rebuilt from the vertices each time Lines is read, so Perimeter,
 * IntersectLinePolygon and CrossingLines all follow the current vertex order. Second moments are
 * passed to SecondMoments with the same vertex list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BuildingModel.Geometry
{
    public class Polygon : IPolygon, ICloneable
    {
        /// <summary>
        /// Ordered vertices, where consecutive entries and the last-to-first pair form the edges.
        /// This may be the same list object that a caller passed in or assigned through Points.
        /// </summary>
        private List<Point2D> _points;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Polygon()
        {
            _points = new List<Point2D>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Polygon(List<Point2D> points)
        {
            _points = new List<Point2D>();
            // Stores the caller's list reference itself, so later changes to that list change this
            // polygon. Clone builds an independent copy instead.
            _points = points;
        }

        /// <summary>
        /// جند ضلعی با رئوس درون دایره به مرکز یک نقطه و شعاع مشخص
        /// </summary>
        /// <param name="numberOfLines"> تعداد اضلاع </param>
        /// <param name="radiusOfCircle"> شعاع دایره </param>
        /// <param name="center"> مرکز دایره </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Polygon(int numberOfLines, double radiusOfCircle, Point2D center)
        {
            _points = new List<Point2D>();
            var points = new List<Point2D>();
            double minX, minY;
            // Vertices are spaced evenly at angle 2πi/n, starting on the positive x axis. For
            // example, n = 4, radius 1 and center (0,0) give (1,0), (0,1), (-1,0), (0,-1) up to
            // rounding. An n of zero or less leaves the list empty.
            for (int i = 0; i < numberOfLines; i++)
            {
                minX = center.LocX + radiusOfCircle * Math.Cos((double)i / numberOfLines * 2 * Math.PI);
                minY = center.LocY + radiusOfCircle * Math.Sin((double)i / numberOfLines * 2 * Math.PI);
                points.Add(new Point2D(minX, minY));
            }
            _points = points;
        }
        /// <summary>
        /// محاسبه مساحت و مرکز هندسی در جهت اکس مربوط به چندضلعی
        /// </summary>
        /// <param name="area"></param>
        /// <param name="centroidX"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AreaAndCentroidAtDirX(double lowerBoundaryX, double upperBoundaryX, ref double area, ref double centroidX)
        {
            // Each of the 100 strips across the x extent is probed by a vertical line at its
            // midpoint. Only midpoints within [lowerBoundaryX, upperBoundaryX] contribute, so the
            // result covers the part of the polygon between those bounds at strip resolution.
            double x, currentArea = 0, currentCentroidX = 0;
            double maxX = this._points.Select(p => p.LocX).Max();
            double minX = this._points.Select(p => p.LocX).Min();
            double maxY = this._points.Select(p => p.LocY).Max();
            double minY = this._points.Select(p => p.LocY).Min();
            List<Point2D> intersectedPoints = new List<Point2D>();
            List<double> listOfY = new List<double>();
            List<double> listInPolgon = new List<double>();

            for (double i = 0; i <= 99; i ++)
            {
                // This is the midpoint of strip i. For minX = 0, maxX = 10 and i = 3, it gives 0.3
                // + 0.05 = 0.35, with a strip width of 0.1.
                x = minX + (maxX - minX) * i / 100 + (maxX - minX) / 200;
                if (x < lowerBoundaryX || x > upperBoundaryX)
                {
                    continue;
                }
                else
                {
                    intersectedPoints = Operations.IntersectLinePolygon(this, new Line(new Point2D(x, 0), new Point2D(x, 1)), eExtendLines.SecondLineOnly, 0.01);
                    listInPolgon.Clear();
                    foreach (Point2D item in intersectedPoints)
                    {
                        listInPolgon.Add(item.LocY);
                    }
                    // Counts the vertices within 0.01 of the probe x. The strip is used only when
                    // the crossing count modulo 2 equals that vertex count. For example, 2
                    // crossings with no vertex on the probe give 0 = 0 and the strip is used,
                    // while 3 crossings give 1 ≠ 0 and the strip is skipped.
                    int numberOfPolygonPoints = this._points.Count(p => Math.Abs(x - p.LocX) <= 0.01);
                    if (listInPolgon.Count % 2 != numberOfPolygonPoints)
                    {
                        continue;
                    }
                    else
                    {
                        // Sorting the y values lets the pairs (0,1), (2,3) and so on be read as
                        // inside segments. An odd trailing value is left unpaired because of the j
                        // + 1 bound.
                        listInPolgon.Sort();
                        for (int j = 0; j < listInPolgon.Count - 1; j+=2)
                        {
                            // Each segment adds strip width times segment length to the area, and
                            // x times that amount to the first moment. For example, width 0.1 and
                            // a segment from y = 2 to y = 5 at x = 0.35 add 0.3 and 0.105.
                            currentArea += (maxX - minX) / 100 * (listInPolgon[j + 1] - listInPolgon[j]);
                            currentCentroidX += x * (maxX - minX) / 100 * (listInPolgon[j + 1] - listInPolgon[j]);
                        }
                    }
                }
            }
            area = currentArea;
            // The centroid is the first moment divided by the area. If no strip contributed, this
            // is 0/0 and yields NaN.
            centroidX = currentCentroidX / currentArea;
        }
        /// <summary>
        /// محاسبه مرکز متمرکز چندضلعی
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Point2D CalcCenter()
        {
            // Runs the strip scheme twice: vertical probes weight strip x positions by inside
            // length to get the x coordinate, and horizontal probes do the same for y.
            double centerX = 0, sumSectionXs = 0, lengthOfSectionXs = 0, x;
            double centerY = 0, sumSectionYs = 0, lengthOfSectionYs = 0, y;
            double maxX = this.Points.Select(p => p.LocX).Max();
            double minX = this.Points.Select(p => p.LocX).Min();
            double maxY = this.Points.Select(p => p.LocY).Max();
            double minY = this.Points.Select(p => p.LocY).Min();
            List<Point2D> intersectedPoints = new List<Point2D>();
            List<double> listOfY = new List<double>();
            List<double> listOfX = new List<double>();
            List<double> listInPolgon = new List<double>();

            for (double i = 0; i <= 99; i++)
            {
                x = minX + (maxX - minX) * i / 100 + (maxX - minX) / 200;
                intersectedPoints = Operations.IntersectLinePolygon(this, new Line(new Point2D(x, 0), new Point2D(x, 1)), eExtendLines.SecondLineOnly, 0.01);
                listInPolgon.Clear();
                foreach (Point2D item in intersectedPoints)
                {
                    listInPolgon.Add(item.LocY);
                }
                // The vertex-proximity test here is relative, within 1% of x, instead of the fixed
                // 0.01 used in AreaAndCentroidAtDirX.
                int numberOfPolgonPoints = this._points.Count(p => Math.Abs(x - p.LocX) <= 0.01 * x);
                if (listInPolgon.Count % 2 != numberOfPolgonPoints)
                {
                    continue;
                }
                else
                {
                    listInPolgon.Sort();
                    for (int j = 0; j < listInPolgon.Count - 1; j += 2)
                    {
                        lengthOfSectionXs += (maxX - minX) / 100 * (listInPolgon[j + 1] - listInPolgon[j]);
                        sumSectionXs += x * (maxX - minX) / 100 * (listInPolgon[j + 1] - listInPolgon[j]);
                    }
                }
            }
            centerX = sumSectionXs / lengthOfSectionXs;
            // Clears the totals before the horizontal pass.
            lengthOfSectionYs = sumSectionXs = 0;
            for (double i = 0; i <= 99; i++)
            {
                // Horizontal probe through (0,y) and (1,y). The crossing x values are sorted and
                // paired like the y values above.
                y = minY + (maxY - minY) * i / 100 + (maxY - minY) / 200;
                intersectedPoints = Operations.IntersectLinePolygon(this, new Line(new Point2D(0, y), new Point2D(1, y)), eExtendLines.SecondLineOnly, 0.01);
                listOfX.Clear();
                foreach (Point2D item in intersectedPoints)
                {
                    listOfX.Add(item.LocX);
                }
                int numberOfPolgonPoints = this._points.Count(p => Math.Abs(y - p.LocY) <= 0.01 * y);
                if (listOfX.Count % 2 != numberOfPolgonPoints)
                {
                    continue;
                }
                else
                {

                    listOfX.Sort();
                    for (int j = 0; j < listOfX.Count - 1; j += 2)
                    {
                        lengthOfSectionYs += (maxY - minY) / 100 * (listOfX[j + 1] - listOfX[j]);
                        sumSectionYs += y * (maxY - minY) / 100 * (listOfX[j + 1] - listOfX[j]);
                    }

                }
            }
            centerY = sumSectionYs / lengthOfSectionYs;
            return new Point2D(centerX, centerY);
        }

        /// <summary>
        /// محاسبه نقاط تقاطع متعلق به خط و یه چند ضلعی
        /// </summary>
        /// <param name="polygon"></param>
        /// <param name="line"></param>
        /// <param name="includeExtendOfLines"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<Point2D> IntersectLinePolygon(Polygon polygon, Line line, bool includeExtendOfLines)
        {
            // Tests every edge of the polygon argument, not of this instance, and keeps each
            // result whose x is finite, because IntersectLineLine marks a miss with a point at
            // positive infinity. A crossing exactly at a shared vertex can be returned once for
            // each of the two edges.
            List<Point2D> intersectedPoints = new List<Point2D>();
            foreach (Line item in polygon.Lines)
            {
                Point2D point = IntersectLineLine(item, line, includeExtendOfLines);
                if (!Double.IsInfinity(point.LocX))
                {
                    intersectedPoints.Add(point);
                }
            }
            return intersectedPoints;
        }
        /// <summary>
        /// محاسبه نقطه تقاطع دو خط کهبه هم عمود نیستند
        /// </summary>
        /// <param name="firstLine"></param>
        /// <param name="secondLine"></param>
        /// <param name="includeExtendOfLines"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point2D IntersectLineLine(Line firstLine, Line secondLine, bool includeExtendOfLines)
        {
            // Uses the point-slope form of both lines. A NaN or infinite slope is treated as a
            // vertical line at the x of that line's first point.
            double m1Slope = firstLine.Slope;
            double m2Slope = secondLine.Slope;
            double p0X = firstLine.Point1.LocX;
            double p0Y = firstLine.Point1.LocY;
            double p1X = secondLine.Point1.LocX;
            double p1Y = secondLine.Point1.LocY;
            // Equal slopes mean parallel or coincident lines, which return the infinity sentinel.
            if (m1Slope == m2Slope)
            {
                return new Point2D(double.PositiveInfinity, double.PositiveInfinity);
            }
            double of;
            double nf;
            if (Double.IsNaN(m1Slope) || Double.IsInfinity(m1Slope))
            {
                of = p0X;
                nf = m2Slope * (p0X - p1X) + p1Y;
            }
            else if (Double.IsNaN(m2Slope) || Double.IsInfinity(m2Slope))
            {
                of = p1X;
                nf = m1Slope * (p1X - p0X) + p0Y;
            }
            else
            {
                // Solves m1(x−p0X)+p0Y = m2(x−p1X)+p1Y for x. For example, y = x through (0,0) and
                // y = −x+2 through (0,2) give of = (0+0+2−0)/(1+1) = 1 and nf = 1.
                of = (-m2Slope * p1X + m1Slope * p0X + p1Y - p0Y) / (m1Slope - m2Slope);
                nf = m1Slope * (of - p0X) + p0Y;
            }
            if (includeExtendOfLines)
            {
                return new Point2D(of, nf);
            }
            // Without extension, the point must lie inside the x and y ranges of both segments'
            // endpoints, inclusive. These comparisons are exact and use no tolerance.
            if (of <= Math.Max(firstLine.Point1.LocX, firstLine.Point2.LocX) && of >= Math.Min(firstLine.Point1.LocX, firstLine.Point2.LocX) && 
                of <= Math.Max(secondLine.Point1.LocX, secondLine.Point2.LocX) && of >= Math.Min(secondLine.Point1.LocX, secondLine.Point2.LocX) && 
                nf <= Math.Max(firstLine.Point1.LocY, firstLine.Point2.LocY) && nf >= Math.Min(firstLine.Point1.LocY, firstLine.Point2.LocY) && 
                nf <= Math.Max(secondLine.Point1.LocY, secondLine.Point2.LocY) && nf >= Math.Min(secondLine.Point1.LocY, secondLine.Point2.LocY))
            {
                return new Point2D(of, nf);
            }
            return new Point2D(double.PositiveInfinity, double.PositiveInfinity);
        }

        /// <summary>
        /// حساب امتداد مرکز
        /// </summary>
        public Point2D Center
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Recomputed on every access by the two 100-strip sweeps, which make 200 calls to
                // Operations.IntersectLinePolygon.
                return this.CalcCenter();
            }
        }
        /// <summary>
        /// حساب مساحت
        /// </summary>
        public double Area
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double maxX = this._points.Select(p => p.LocX).Max();
                double minX = this._points.Select(p => p.LocX).Min();
                double area = 0, centroidX = 0;
                // Passes the full x extent as bounds, so every strip midpoint qualifies. The
                // centroid output is discarded.
                this.AreaAndCentroidAtDirX(minX, maxX, ref area, ref centroidX);                
                return area;
            }
        }
        /// <summary>
        /// محیط چند ضلعی
        /// </summary>
        public double Perimeter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double result = 0;
                // Sums the edge lengths, including the closing edge from the last vertex back to
                // the first.
                foreach (var item in this.Lines)
                {
                    result += item.Length;
                }
                return result;
            }
        }
        /// <summary>
        /// These four values are computed by SecondMoments from the current vertex list on every
        /// access, with nothing cached.
        /// </summary>
        public double Ixx => SecondMoments.Ixx(Points);
        public double Iyy => SecondMoments.Iyy(Points);
        public double Rxx => SecondMoments.Rxx(Points);
        public double Ryy => SecondMoments.Ryy(Points);
        /// <summary>
        /// مجموعه رئوس چند ضلعی
        /// </summary>
        public List<Point2D> Points
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._points;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stores the given list itself. Because nothing derived is cached, every computed
                // property reflects the new list on its next read.
                this._points = value;
            }
        }
        /// <summary>
        /// مجموعه اضلاع
        /// </summary>
        public List<Line> Lines
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Builds a new list on each access: an edge from point i to point i−1, then the
                // closing edge from the last point to the first. For a triangle A, B, C this gives
                // B–A, C–B, C–A. An empty vertex list makes the closing step read index −1, and
                // the List indexer throws.
                List<Line> Lines = new List<Line>();
                for (int i = 1; i < this._points.Count; i++)
                {
                    Lines.Add(new Line(this._points[i], this._points[i - 1]));
                }
                Lines.Add(new Line(this._points[_points.Count - 1], this._points[0]));
                return Lines;
            }
        }

        /// <summary>
        /// نتیجه
        /// مصوص نقطه داده شده درون چند ضلعی هست یا خیر
        /// </summary>
        /// <param name="point"></param>
        /// <param name="tolerance"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsPointInside(Point2D point, double tolerance)
        {
            // Casts a vertical segment from the point up to y = double.MaxValue and counts its
            // crossings with the polygon, with neither line extended.
            var pointOut = new Point2D(point.LocX, double.MaxValue);
            var intersectedPointsWithE = Operations.IntersectLinePolygon(this, new Line(point, pointOut), eExtendLines.None, tolerance);
            // No crossing above the point means outside, and exactly one crossing means inside.
            if (intersectedPointsWithE.Count == 0)
            {
                return false;
            }
            if (intersectedPointsWithE.Count == 1)
            {
                return true;
            }
            else
            {
                // With more crossings, counts the vertices whose x is within 1% of their own x
                // from the point's x. The point is outside when the crossing count modulo 2 equals
                // that count. For example, 2 crossings and no such vertex give 0 − 0 = 0, which is
                // outside, while 3 crossings give 1, which is inside.
                var numberOfUplevelPoint = this._points.Count(p => Math.Abs(point.LocX - p.LocX) <= 0.01 * p.LocX);
                if (intersectedPointsWithE.Count % 2 - numberOfUplevelPoint == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// محاسبه مقطع چند ضلعی با خط عمود در حالت کلی
        /// </summary>
        /// <param name="angleRadian"></param>
        /// <param name="numberOfLines"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<double> CrossingLines(double angleRadian, int numberOfLines)
        {
            // Sweeps parallel lines at the given angle across the polygon, with i running from 0
            // toward 1 in steps of 1/numberOfLines. For every line that meets an edge, it records
            // the distance between the outermost crossings.
            List<double> sectionLengths = new List<double>();
            List<Line> polygonLines = this.Lines;

            double minX = Points.Select(p => p.LocX).Min();
            double maxX = Points.Select(p => p.LocX).Max();
            double minY = Points.Select(p => p.LocY).Min();
            double maxY = Points.Select(p => p.LocY).Max();
            // Folds the angle into [0, π), since a line and its reverse share a direction. For
            // example, −π/4 has remainder −π/4 and becomes 3π/4.
            angleRadian %= Math.PI;
            if (angleRadian < 0)
            {
                angleRadian += Math.PI;
            }
            double partsLength = (double)1 / numberOfLines;
            for (double i = 0; i <= 1; i += partsLength)
            {
                double x1, x2, y1, y2;
                // Within 0.1 rad of π/2 the line is taken as exactly vertical and sweeps x across
                // the bounding box, because tan would be very large or infinite there.
                if (Math.Abs(angleRadian - Math.PI / 2) < 0.1)
                {
                    x1 = x2 = minX + i * (maxX - minX);
                    y1 = 0;
                    y2 = 1;
                }
                else
                {
                    double slope = Math.Tan(angleRadian);
                    x1 = minX;
                    x2 = x1 + 1;
                    // The intercept at minX runs from minY − temp to maxY + temp, padded by the
                    // larger box side so that sloped lines still reach the corners. For example, a
                    // box of 0..4 by 0..2 gives temp = 4 and y1 from −4 to 6.
                    double temp = Math.Max(maxX - minX, maxY - minY);
                    y1 = minY - temp + i * (maxY + temp - (minY - temp));
                    y2 = y1 + slope;
                }
                var ghatee = new Line(new Point2D(x1, y1), new Point2D(x2, y2));
                var intersectionPoints = new List<Point2D>();
                foreach (var line in polygonLines)
                {
                    // Each edge is intersected with the sweep line. A null result means no
                    // crossing and is filtered out below.
                    var intersectionPoint = line.IntersectPointWith(ghatee, eExtendLines.SecondLineOnly, 0);
                    intersectionPoints.Add(intersectionPoint);
                }
                if (intersectionPoints.TrueForAll(p => p == null))
                {
                    continue;
                }
                var maxValidY = intersectionPoints.Where(p => p != null).Select(p => p.LocY).Max();
                var minValidY = intersectionPoints.Where(p => p != null).Select(p => p.LocY).Min();
                var maxValidX = intersectionPoints.Where(p => p != null).Select(p => p.LocX).Max();
                var minValidX = intersectionPoints.Where(p => p != null).Select(p => p.LocX).Min();
                // The diagonal of the box around the crossings equals the distance between the
                // outermost crossings, because all of them lie on one straight line.
                sectionLengths.Add(Math.Sqrt(Math.Pow(maxValidX - minValidX, 2) + Math.Pow(maxValidY - minValidY, 2)));
            }
            return sectionLengths;
        }
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // Copies each vertex into a new Point2D, so the clone shares neither the list nor the
            // point objects with this polygon.
            List<Point2D> pointss = new List<Point2D>();
            foreach (var item in Points)
            {
                pointss.Add(new Point2D(item.LocX, item.LocY));
            }
            var polygon = new Polygon(pointss);
            return polygon;
        }
        /// <summary>
        /// محاسبه نقاط برای ترسیم چند ضلعی
        /// </summary>
        public System.Drawing.PointF[] DrawingPoints
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                // Converts each vertex to a System.Drawing.PointF in vertex order, narrowing the
                // coordinates to float. No closing point is appended.
                var drawingPoints = new System.Drawing.PointF[this.Points.Count];
                for (int i = 0; i < Points.Count; i++)
                {
                    drawingPoints[i] = new System.Drawing.PointF((float)this.Points[i].LocX, (float)this.Points[i].LocY);
                }
                return drawingPoints;
            }
        }
    }
}
