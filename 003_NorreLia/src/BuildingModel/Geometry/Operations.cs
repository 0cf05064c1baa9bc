/*
 * Static 2D geometry helpers for points, lines, rectangles, polygons and circles: reflecting
 * through a point or a line, clockwise rotation, translation, distances, line intersections, and
 * point-in-rectangle and point-on-line tests. Every shape operation works by transforming each
 * corner or endpoint with the point-level helper and rebuilding the shape from the results.
 * Reflection across a line and distance to a line both rely on NearestPointOfLine, which
 * intersects the line with a perpendicular through IntersectLineLine. IntersectLineLine is also
 * the base of the line/rectangle, line/polygon and rectangle/rectangle intersections. Most
 * tolerances are fixed absolute values of 0.01 or 0.02 in drawing units.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BuildingModel.Geometry
{
    
    /// <summary>
    /// All members except IsValueNear are static and keep no state between calls; IsValueNear needs
    /// an instance.
    /// </summary>
    internal class Operations
    {

        /// <summary>
        /// The vertical line x = 0, through (0,0) and (0,1); passing it to a FlipByLine method
        /// mirrors X coordinates.
        /// </summary>
        public static readonly Line LineAxisXEqualZero = new Line(new Point2D(0, 0), new Point2D(0, 1));
        /// <summary>
        /// The horizontal line y = 0, through (0,0) and (1,0).
        /// </summary>
        public static readonly Line LineAxisYEqualZero = new Line(new Point2D(0, 0), new Point2D(1, 0));


        /// <summary>
        /// Returns true when myNumber lies within allowerTolRatio of destNumber, relative to
        /// destNumber. For example (4.1, 4, 0.05) gives true and (4.3, 4, 0.05) gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsValueNear(double myNumber, double destNumber, double allowerTolRatio)
        {

            // The band is scaled by |destNumber| and its ends are inclusive, so a destNumber of 0
            // gives a zero-width band that only an exact 0 matches.
            if (myNumber < destNumber - allowerTolRatio * Math.Abs(destNumber) || myNumber > destNumber + allowerTolRatio * Math.Abs(destNumber))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point2D NearestPointOfLine(Point2D point, Line line)
        {
            // A line perpendicular to one of slope m has slope -1/m; for example, slope 2 gives
            // -0.5.
            double norSlope = -1 / line.Slope;
            // The perpendicular is built from the point itself and a second point one unit to the
            // right along the perpendicular slope.
            Line norLine = new Line(point, new Point2D(point.LocX + 1, point.LocY + norSlope));
            // Both with tol 0 intersects the infinite lines without clipping to either segment, so
            // the foot may lie beyond the segment's ends; a null from IntersectLineLine is passed
            // through unchanged.
            Point2D tempPoint = IntersectLineLine(line, norLine, eExtendLines.Both, 0);
            return tempPoint;
        }


        // ==============================================================
        // Flip Point By Point
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point2D FlipPointByPoint(Point2D myPoint, Point2D basePoint)
        {
            // Point reflection is 2*base - point on each axis; for example, (3,4) about (1,1)
            // becomes (-1,-2).
            Point2D flippedPoint = new Point2D(2 * basePoint.LocX - (myPoint.LocX), 2 * basePoint.LocY - (myPoint.LocY));
            return flippedPoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point2D FlipPointByLine(Point2D myPoint, Line baseLine)
        {
            // The foot of the perpendicular from myPoint onto the infinite baseLine is the
            // midpoint between the point and its mirror image.
            Point2D checkedPoint = NearestPointOfLine(myPoint, baseLine);
            // Reflecting through that foot completes the mirror across the line; for example,
            // (0,2) across y = x has foot (1,1) and becomes (2,0).
            Point2D flippedPoint = FlipPointByPoint(myPoint, checkedPoint);
            return flippedPoint;
        }


        // ==============================================================
        // Flip Line By Point
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line FlipLineByPoint(Line myLine, Point2D basePoint)
        {
            // Each endpoint is flipped on its own, so Point1 and Point2 keep their roles in the
            // new line.
            Point2D newPoint1 = FlipPointByPoint(myLine.Point1, basePoint);
            Point2D newPoint2 = FlipPointByPoint(myLine.Point2, basePoint);
            Line flippedLine = new Line(newPoint1, newPoint2);
            return flippedLine;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line FlipLineByLine(Line myLine, Line baseLine)
        {
            Point2D newPoint1 = FlipPointByLine(myLine.Point1, baseLine);
            Point2D newPoint2 = FlipPointByLine(myLine.Point2, baseLine);
            Line flippedLine = new Line(newPoint1, newPoint2);
            return flippedLine;

        }

        // ==============================================================
        // Flip Rectangle By Point
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Rectangle FlipRectangleByPoint(Rectangle myRectangle, Point2D basePoint)
        {
            Rectangle flippedRec = myRectangle;
            // Corners 0 to 3 of the result are replaced through its Points list, so the loop
            // expects at least four points there.
            for (int i = 0; i <= 3; i++)
            {
                flippedRec.Points[i] = (FlipPointByPoint(myRectangle.Points[i], basePoint));
            }
            return flippedRec;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Rectangle FlipRectangleByLine(Rectangle myRectangle, Line baseLine)
        {
            Rectangle flippedRec = myRectangle;
            for (int i = 0; i <= 3; i++)
            {
                // Each corner is mirrored across the infinite baseLine through its own
                // perpendicular foot.
                flippedRec.Points[i] = FlipPointByLine(myRectangle.Points[i], baseLine);
            }
            return flippedRec;
        }

        // ==============================================================
        // Flip Polygon By Point
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polygon FlipPolygonByPoint(Polygon myPolygon, Point2D basePoint)
        {
            // A new point list is built, so the input polygon's points are only read.
            List<Point2D> flippedPoints = new List<Point2D>();
            foreach (Point2D pt in myPolygon.Points)
            {
                flippedPoints.Add(Operations.FlipPointByPoint(pt, basePoint));
            }
            Polygon flippedPoly = new Polygon(flippedPoints);
            return flippedPoly;

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polygon FlipPolygonByLine(Polygon myPolygon, Line baseLine)
        {
            List<Point2D> flippedPoints = new List<Point2D>();
            foreach (Point2D pt in myPolygon.Points)
            {
                // Vertices keep their order, so the result's edges pair the same vertices as the
                // input's.
                flippedPoints.Add(Operations.FlipPointByLine(pt, baseLine));
            }
            Polygon flippedPoly = new Polygon(flippedPoints);
            return flippedPoly;

        }



        // ==============================================================
        // Rotate Point  
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point2D RotatePointClockwise(Point2D myPoint, Point2D basePoint, double angleRad)
        {
            // The point is expressed in polar form around basePoint: Atan2 gives its current angle
            // and the next line gives its radius.
            double currentAngles = Math.Atan2(myPoint.LocY - basePoint.LocY, myPoint.LocX - basePoint.LocX);
            double distance = Math.Sqrt(Math.Pow(myPoint.LocY - basePoint.LocY, 2) + Math.Pow(myPoint.LocX - basePoint.LocX, 2));
            // Subtracting the angle turns clockwise when Y points up; for example, (1,0) about the
            // origin by π/2 goes to angle -π/2, giving about (0,-1).
            Point2D newPoint = new Point2D(basePoint.LocX + distance * Math.Cos(currentAngles - angleRad), basePoint.LocY + distance * Math.Sin(currentAngles - angleRad));
            return newPoint;
        }

        // ==============================================================
        // Rotate Line  
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line RotateLineClockwise(Line myLine, Point2D basePoint, double angleRad)
        {
            // Both endpoints turn about the same basePoint, so the line keeps its length.
            Point2D newPoint1 = RotatePointClockwise(myLine.Point1, basePoint, angleRad);
            Point2D newPoint2 = RotatePointClockwise(myLine.Point2, basePoint, angleRad);
            Line rotatedLine = new Line(newPoint1, newPoint2);
            return rotatedLine;
        }

        // ==============================================================
        // Rotate Rectangle  
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Rectangle RotateRectangle(Rectangle myRectangle, Point2D basePoint, double angleRad)
        {
            Rectangle rotatedRec = myRectangle;
            // Corners 0 to 3 of the result are replaced with their rotated positions, following
            // the same four-corner pattern as the flip methods.
            for (int i = 0; i <= 3; i++)
            {
                rotatedRec.Points[i] = (RotatePointClockwise(myRectangle.Points[i], basePoint, angleRad));
            }
            return rotatedRec;
        }

        // ==============================================================
        // Rotate Polygon  
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polygon RotatePolygon(Polygon myPolygon, Point2D basePoint, double angleRad)
        {
            // Each vertex is rotated with RotatePointClockwise into a new list, and a new Polygon
            // is built from it.
            List<Point2D> rotatedPoints = new List<Point2D>();
            foreach (Point2D pt in myPolygon.Points)
            {
                rotatedPoints.Add(Operations.RotatePointClockwise(pt, basePoint, angleRad));
            }
            Polygon rotatedPoly = new Polygon(rotatedPoints);
            return rotatedPoly;

        }



        // ==============================================================
        // Distance Points
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DistancePoints(Point2D firstPoint, Point2D secondPoint)
        {
            // The Euclidean distance, sqrt(dx² + dy²); for example, from (0,0) to (3,4) it is 5.
            double distance = Math.Sqrt(Math.Pow(secondPoint.LocY - firstPoint.LocY, 2) + Math.Pow(secondPoint.LocX - firstPoint.LocX, 2));
            return distance;
        }



        // ==============================================================
        // Distance Point Line
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double DistancePointLine(Point2D point, Line line)
        {
            // The nearest point lies on the infinite line, so this is the perpendicular distance
            // to the line, not to the segment; for example, (0,2) from y = x gives √2.
            Point2D nearestPoint = NearestPointOfLine(point, line);
            double distance = DistancePoints(point, nearestPoint);
            return distance;
        }

        // ==============================================================
        // Move Points
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point2D MovePoint(Point2D point, double x, double y)
        {
            // Adds x and y as offsets and returns a new point; the input point is not changed.
            Point2D movedPoint = new Point2D(point.LocX + x, point.LocY + y);
            return movedPoint;
        }

        // ==============================================================
        // Move Circle
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Circle MoveCircle(Circle circle, double x, double y)
        {
            // Only the centre moves; the radius is copied unchanged.
            Circle movedCircle = new Circle(new Point2D(circle.Center.LocX + x, circle.Center.LocY + y), circle.Radius);
            return movedCircle;
        }

        // ==============================================================
        // Move Line (by the value of x & y)
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Line MoveLine(Line line, double x, double y)
        {
            // Both endpoints get the same offset, so length and direction are kept.
            Line movedLine = new Line(new Point2D(line.Point1.LocX + x, line.Point1.LocY + y), new Point2D(line.Point2.LocX + x, line.Point2.LocY + y));
            return movedLine;
        }

        // ==============================================================
        // Move Rectangle (by the value of x & y)
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Rectangle MoveRectangle(Rectangle rectangle, double x, double y)
        {
            Rectangle movedRec = rectangle;
            for (int i = 0; i <= 3; i++)
            {
                // Each of the four corners is shifted by the same x and y offsets.
                movedRec.Points[i] = MovePoint(rectangle.Points[i], x, y);

            }
            return movedRec;
        }

        // ==============================================================
        // Move Polygon (by the value of x & y)
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Polygon MovePolygon(Polygon polygon, double x, double y)
        {
            List<Point2D> movedPoints = new List<Point2D>();
            foreach (Point2D pt in polygon.Points)
            {
                // Each vertex is shifted into a new list, which is then used to build the returned
                // polygon.
                movedPoints.Add(Operations.MovePoint(pt, x, y));
            }
            Polygon movedPoly = new Polygon(movedPoints);
            return movedPoly;

        }



        // ==============================================================
        // Intersect Two Lines
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point2D IntersectLineLine(Line firstLine, Line secondLine, eExtendLines extend, double tol)
        {


            // The slopes come from Line; a NaN or infinite slope is handled below as a vertical
            // line at the X of Point1.
            double firstSlope = firstLine.Slope;
            double secondSlope = secondLine.Slope;

            double firstPoint1X = firstLine.Point1.LocX;
            double firstPoint1Y = firstLine.Point1.LocY;


            double secondPoint1X = secondLine.Point1.LocX;
            double secondPoint1Y = secondLine.Point1.LocY;


            // Lines whose slopes differ by less than 0.01 count as parallel, and null is returned.
            // For two vertical lines, Infinity minus Infinity is NaN, so this test fails and the
            // next check catches them.
            if (Math.Abs(firstSlope - secondSlope) < 0.01)
            {
                return null;
            }

            // Two vertical (or NaN-slope) lines never give a point here.
            if ((double.IsNaN(firstSlope) || double.IsInfinity(firstSlope))
                && (double.IsNaN(secondSlope) || double.IsInfinity(secondSlope)))
            {
                return null;
            }

            double intersectedX;
            double intersectedY;
            // A vertical first line fixes X, and Y is read off the second line's point-slope form
            // at that X.
            if (double.IsNaN(firstSlope) || double.IsInfinity(firstSlope))
            {

                intersectedX = firstPoint1X;
                intersectedY = secondSlope * (intersectedX - secondPoint1X) + secondPoint1Y;

            }
            else if (double.IsNaN(secondSlope) || double.IsInfinity(secondSlope))
            {
                // A vertical second line fixes X, and Y is read off the first line at that X.
                intersectedX = secondPoint1X;
                intersectedY = firstSlope * (intersectedX - firstPoint1X) + firstPoint1Y;
            }
            else
            {
                // Setting m1(x - x1) + y1 equal to m2(x - x2) + y2 and solving for x gives this
                // formula. For example, slope 1 through (0,0) and slope -1 through (0,2) give x =
                // 2/2 = 1 and y = 1.
                intersectedX = (-secondSlope * secondPoint1X + firstSlope * firstPoint1X + secondPoint1Y - firstPoint1Y) / (firstSlope - secondSlope);
                intersectedY = firstSlope * (intersectedX - firstPoint1X) + firstPoint1Y;
            }


            // Both treats the two inputs as infinite lines, so any computed point is returned and
            // tol is ignored.
            if (extend == eExtendLines.Both)
            {
                return new Point2D(intersectedX, intersectedY);
            }
            else
            {
                if (extend == eExtendLines.None)
                {
                    // None keeps the point only if it lies inside both segments' bounding boxes,
                    // each widened by tol on every side.
                    if (intersectedX <= Math.Max(firstLine.Point1.LocX, firstLine.Point2.LocX) + tol &&
                        intersectedX >= Math.Min(firstLine.Point1.LocX, firstLine.Point2.LocX) - tol &&
                        intersectedX <= Math.Max(secondLine.Point1.LocX, secondLine.Point2.LocX) + tol &&
                        intersectedX >= Math.Min(secondLine.Point1.LocX, secondLine.Point2.LocX) - tol &&

                        intersectedY <= Math.Max(firstLine.Point1.LocY, firstLine.Point2.LocY) + tol &&
                        intersectedY >= Math.Min(firstLine.Point1.LocY, firstLine.Point2.LocY) - tol &&
                        intersectedY <= Math.Max(secondLine.Point1.LocY, secondLine.Point2.LocY) + tol &&
                        intersectedY >= Math.Min(secondLine.Point1.LocY, secondLine.Point2.LocY) - tol)
                    {
                        return new Point2D(intersectedX, intersectedY);
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (extend == eExtendLines.FirstLineOnly)
                {
                    // FirstLineOnly lets the first line run on without end and checks only the
                    // second segment's widened bounding box.
                    if (intersectedX <= Math.Max(secondLine.Point1.LocX, secondLine.Point2.LocX) + tol &&
                        intersectedX >= Math.Min(secondLine.Point1.LocX, secondLine.Point2.LocX) - tol &&

                        intersectedY <= Math.Max(secondLine.Point1.LocY, secondLine.Point2.LocY) + tol &&
                        intersectedY >= Math.Min(secondLine.Point1.LocY, secondLine.Point2.LocY) - tol)
                    {
                        return new Point2D(intersectedX, intersectedY);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // Any other extend value does the opposite: only the first segment's widened
                    // bounding box is checked.
                    if (intersectedX <= Math.Max(firstLine.Point1.LocX, firstLine.Point2.LocX) + tol &&
                        intersectedX >= Math.Min(firstLine.Point1.LocX, firstLine.Point2.LocX) - tol &&

                        intersectedY <= Math.Max(firstLine.Point1.LocY, firstLine.Point2.LocY) + tol &&
                        intersectedY >= Math.Min(firstLine.Point1.LocY, firstLine.Point2.LocY) - tol)
                    {
                        return new Point2D(intersectedX, intersectedY);
                    }
                    else
                    {
                        return null;
                    }
                }
            }

        }



        // ==============================================================
        // Intersect Line & Rectangle
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IntersectLineRectangle(Rectangle rectangle, Line line, 
                                                    eExtendLines extend, double tol,
                                                    ref List<Point2D> intersectedPoints, 
                                                    ref List<Line> intersectedLines)
        {


            // The ref lists are replaced with new lists, so anything the caller put in them
            // beforehand is dropped.
            intersectedPoints = new List<Point2D>();
            intersectedLines = new List<Line>();
            foreach (Line li in rectangle.Lines)
            {
                // Each rectangle edge is passed as the first line and the given line as the
                // second, so FirstLineOnly extends the edge and clips only to the given line.
                Point2D pt = IntersectLineLine(li, line, extend, tol);
                if (pt != null)
                {
                    intersectedPoints.Add(pt);
                    // Each hit adds four lines, in a fixed order, from the hit point to the edge's
                    // two endpoints and to the given line's two endpoints. intersectedLines
                    // therefore holds four entries for every entry in intersectedPoints.
                    Line tempLine1 = new Line(li.Point1, pt);
                    Line tempLine2 = new Line(li.Point2, pt);
                    Line tempLine3 = new Line(line.Point1, pt);
                    Line tempLine4 = new Line(line.Point2, pt);
                    intersectedLines.Add(tempLine1);
                    intersectedLines.Add(tempLine2);
                    intersectedLines.Add(tempLine3);
                    intersectedLines.Add(tempLine4);
                }
            }
        }



        // ==============================================================
        // Intersect Line & Polygon
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<Point2D> IntersectLinePolygon(Polygon polygon, Line line, eExtendLines extend, double tol)
        {
            // Hits are collected in the order of polygon.Lines, and edges that return null are
            // skipped; if nothing is hit, the list is empty.
            List<Point2D> intersectedPoints = new List<Point2D>();
            foreach (Line li in polygon.Lines)
            {
                Point2D pt = IntersectLineLine(li, line, extend, tol);
                if (pt != null)
                {
                    intersectedPoints.Add(pt);
                }
            }
            return intersectedPoints;
        }



        // ==============================================================
        // Intersect Rectangle & Rectangle
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IntersectRectangleRectangle(Rectangle firstRectangle, Rectangle secondRectangle, 
                                                        eExtendLines extend, double tol, 
                                                        ref List<Point2D> intersectedPoints, 
                                                        ref List<Line> intersectedLines)
        {
            // Both ref lists are reset to new lists before any results are gathered.
            intersectedPoints = new List<Point2D>();
            intersectedLines = new List<Line>();
            foreach (Line li in firstRectangle.Lines)
            {
                List<Point2D> pts = new List<Point2D>();
                List<Line> lines = new List<Line>();
                // Each edge of the first rectangle is intersected with the second rectangle as the
                // line argument, using fresh lists that are appended afterwards, so lines keep
                // their groups of four per point.
                IntersectLineRectangle(secondRectangle, li, extend, tol, ref pts, ref lines);
                intersectedPoints.AddRange(pts);
                intersectedLines.AddRange(lines);
            }
        }


        // ==============================================================
        // Check if a Point is Into Rectangles
        // ==============================================================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPointIntoRectangles(Point2D point, List<Rectangle> rectangles)
        {
            // All corner X and Y values of every rectangle are flattened into two parallel lists,
            // four entries per rectangle in corner order.
            List<double> minXList = new List<double>();
            List<double> minYList = new List<double>();
            double checkedPointX = 0;
            double checkedPointY = 0;
            foreach (Rectangle rec in rectangles)
            {
                List<Point2D> recPoints = rec.Points;
                List<double> recPointsX = recPoints.Select(p => p.LocX).ToList();
                List<double> recPointsY = recPoints.Select(p => p.LocY).ToList();

                minXList.AddRange(recPointsX);
                minYList.AddRange(recPointsY);

            }

            checkedPointX = point.LocX;
            checkedPointY = point.LocY;

            // Stepping by four reads one rectangle's corners at a time, which relies on each
            // rectangle supplying exactly four points.
            for (int i = 0; i < minXList.Count; i = i + 4)
            {

                double[] rectX = new double[] { minXList[i], minXList[i + 1], minXList[i + 2], minXList[i + 3] };
                double[] rectY = new double[] { minYList[i], minYList[i + 1], minYList[i + 2], minYList[i + 3] };

                // A strict bounding-box test comes first, so a point on or outside the box is
                // never counted inside that rectangle.
                if (checkedPointX < rectX.Max() && checkedPointX > rectX.Min() && checkedPointY < rectY.Max() && checkedPointY > rectY.Min())
                {

                    int numberOfvalue = 0;

                    // Counts the edges whose two corners have X values within 0.02, that is,
                    // vertical edges: two for an axis-aligned rectangle and none for a tilted one.
                    if (Math.Abs(rectX[0] - rectX[1]) < 0.02) { numberOfvalue++; };
                    if (Math.Abs(rectX[1] - rectX[2]) < 0.02) { numberOfvalue++; };
                    if (Math.Abs(rectX[2] - rectX[3]) < 0.02) { numberOfvalue++; };
                    if (Math.Abs(rectX[3] - rectX[0]) < 0.02) { numberOfvalue++; };

                    // Infinity marks an edge that gets no Y value, because vertical edges are
                    // skipped below.
                    double[] pointsY = new double[] { double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity };

                    double secondPointX, thirdPointX, secondPointY, thirdPointY, slope;

                    // ========================================================
                    // Find points which limit the checked point
                    // ========================================================
                    for (int j = 0; j < 4; j++)
                    {
                        // Edge j joins corner j to corner j+1, and edge 3 wraps back to corner 0
                        // so the outline is closed.
                        if (j != 3)
                        {
                            secondPointX = minXList[j + i];
                            thirdPointX = minXList[j + i + 1];

                            secondPointY = minYList[j + i];
                            thirdPointY = minYList[j + i + 1];

                        }
                        else
                        {
                            secondPointX = minXList[j + i];
                            thirdPointX = minXList[j + i - 3];

                            secondPointY = minYList[j + i];
                            thirdPointY = minYList[j + i - 3];
                        }


                        // A vertical edge has no usable slope at this X, so its entry stays at
                        // infinity.
                        if (Math.Abs(thirdPointX - secondPointX) < 0.02)
                        {
                            continue;
                        }

                        slope = (thirdPointY - secondPointY) / (thirdPointX - secondPointX);

                        // This is the Y of the edge's infinite line at the checked point's X.
                        pointsY[j] = slope * (checkedPointX - secondPointX) + secondPointY;



                    }

                    // ==============================================================
                    // Validate the checked point (if points or number of deatected points )
                    // ==============================================================
                    int numberOfDetectedPoints = 0;
                    bool isIntersectedWithPoint = false;
                    for (int j = 0; j < 4; j++)
                    {
                        // A point within 0.02 of any edge line is treated as lying on the
                        // boundary, and the continue below skips on to the next rectangle.
                        if (Math.Abs(checkedPointY - pointsY[j]) < 0.02)
                        {
                            isIntersectedWithPoint = true;
                        }
                    }

                    if (isIntersectedWithPoint)
                        continue;

                    for (int j = 0; j < 4; j++)
                    {
                        // Counts the edge lines that pass below the point; infinity minus 0.01 is
                        // still infinity, so vertical edges are never counted.
                        if (checkedPointY > pointsY[j] - 0.01)
                        {
                            numberOfDetectedPoints++;
                        }
                    }

                    // An axis-aligned rectangle has one horizontal edge below an inside point, and
                    // a tilted one has two edge lines below it. For example, in the diamond
                    // (1,0),(2,1),(1,2),(0,1), the point (1,1) gives edge Y values 0, 2, 2, 0, and
                    // the two zeros are counted. Other combinations fall through to the next
                    // rectangle.
                    if ((numberOfvalue == 2 && numberOfDetectedPoints == 1) || (numberOfvalue == 0 && numberOfDetectedPoints == 2))
                    {
                        return true;
                    }


                    

                }



            }
            // Reached when no rectangle accepted the point, including when the list is empty.
            return false;
        }



        // ==============================================================
        // Check if a Point is Near Line
        // ==============================================================
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPointNearLine(Point2D point , Line line)
        {
            // The point must lie inside the segment's bounding box, with no tolerance, before the
            // line itself is tested.
            if (point.LocX > Math.Max(line.Point1.LocX, line.Point2.LocX) ||
                point.LocX < Math.Min(line.Point1.LocX, line.Point2.LocX) ||
                point.LocY > Math.Max(line.Point1.LocY, line.Point2.LocY) ||
                point.LocY < Math.Min(line.Point1.LocY, line.Point2.LocY))
            {
                return false;
            }

            double slope = line.Slope;
            // For a vertical line, only the X distance to Point1 is compared against 0.02.
            if (double.IsNaN(slope) || double.IsInfinity(slope))
            {
                if (Math.Abs(point.LocX - line.Point1.LocX) < 0.02)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Compares the vertical offset from the line at the point's X, not the
                // perpendicular distance, against 0.02.
                double tempX = point.LocX - line.Point1.LocX;
                if (Math.Abs(point.LocY - (line.Point1.LocY + tempX * slope)) < 0.02)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// linear interpolation
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Interpolation(double p, double p1, double p2, double q1, double q2)
        {
            // Maps p from the range p1..p2 onto q1..q2; for example, p = 5 over 0..10 onto
            // 100..200 gives 150. Equal p1 and p2 cause a division by zero.
            double q = (p - p1) * (q2 - q1) / (p2 - p1) + q1;
            return q;
        }

    }
}
