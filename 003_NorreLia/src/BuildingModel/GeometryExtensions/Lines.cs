using BuildingModel.Structure;
using MathNet.Spatial.Euclidean;
using MathNet.Spatial.Units;
using System;
using System.Linq;
using System.Collections.Generic;

namespace BuildingModel.GeometryExtensions
{
    public static class Lines
    {
        /// <summary>
        /// If either node is missing, this returns a default segment instead of throwing, so
        /// callers get a zero-length segment at the origin.
        /// </summary>
        public static LineSegment3D GetLineSegment3D(this Frame frame)
        {
            if (frame.NodeI == null || frame.NodeJ == null)
                return new LineSegment3D();
            return new LineSegment3D
                (new Point3D(frame.NodeI.LocX, frame.NodeI.LocY, frame.NodeI.LocZ),
                    new Point3D(frame.NodeJ.LocX, frame.NodeJ.LocY, frame.NodeJ.LocZ));
        }
        /// <summary>
        /// Returns one segment per beam, in story order. Beams with missing nodes still add a
        /// default segment, so the list length always equals the beam count.
        /// </summary>
        public static List<LineSegment3D> GetBeamLineSegment3Ds(this Story story)
        {
            List<LineSegment3D> lines = new List<LineSegment3D>();
            foreach (Beam beam in story.Beams)
            {
                lines.Add(beam.GetLineSegment3D());
            }
            return lines;
        }
        /// <summary>
        /// Z is dropped, so this is the frame's projection onto the XY plane.
        /// </summary>
        public static LineSegment2D GetLineSegment2D(this Frame frame)
        {
            if (frame.NodeI == null || frame.NodeJ == null)
                return new LineSegment2D();
            return new LineSegment2D
                (new Point2D(frame.NodeI.LocX, frame.NodeI.LocY), 
                    new Point2D(frame.NodeJ.LocX, frame.NodeJ.LocY));
        }
        public static List<LineSegment2D> GetBeamLineSegment2Ds(this Story story)
        {
            List<LineSegment2D> lines = new List<LineSegment2D>();
            foreach (Beam beam in story.Beams)
            {
                lines.Add(beam.GetLineSegment2D());
            }
            return lines;

        }

        /// <summary>
        /// Joins consecutive node points and closes the loop from the last point back to the first.
        /// Four nodes give 0→1, 1→2, 2→3, 3→0. One node gives a single zero-length segment, and no
        /// nodes give an empty list.
        /// </summary>
        public static List<LineSegment3D> GetLineSegment3Ds(this Area area)
        {
            List<LineSegment3D> lineSegment3Ds = new List<LineSegment3D>();
            List<Point3D> point3Ds = area.GetAllPoint3Ds();
            
            for (int i = 0; i < point3Ds.Count; i++)
            {
                if (i == point3Ds.Count -1)
                {
                    lineSegment3Ds.Add(new LineSegment3D(point3Ds[i], point3Ds[0]));
                }
                else
                {
                    lineSegment3Ds.Add(new LineSegment3D(point3Ds[i], point3Ds[i + 1]));
                }
            }
            return lineSegment3Ds;
        }

        /// <summary>
        /// Sums (x2 - x1)(y1 + y2)/2 over the segments. The sum is a signed area only when the
        /// segments form a closed loop, and this method does not check that. For the unit square
        /// (0,0)→(1,0)→(1,1)→(0,1)→(0,0), only the top edge contributes: (-1)(2)/2 = -1. So a
        /// counterclockwise loop gives a negative result and a clockwise loop a positive one. Z is
        /// ignored.
        /// </summary>
        public static double GetPolygonXYArea(this List<LineSegment3D> lineSegments)
        {
            double area = 0;

            foreach (LineSegment3D lineSegment in lineSegments)
            {
                // Get the XY values of the start and end points of the line segment
                double x1 = lineSegment.StartPoint.X;
                double y1 = lineSegment.StartPoint.Y;

                double x2 = lineSegment.EndPoint.X;
                double y2 = lineSegment.EndPoint.Y;

                // Calculate the area of the trapezoid formed by the line segment
                double trapezoidArea = (x2 - x1) * (y1 + y2) / 2;

                // Add the trapezoid area to the total area
                area += trapezoidArea;
            }

            return area;
        }

        /// <summary>
        /// Computes three signed projected areas (onto XY, XZ and YZ) with the same trapezoid sum,
        /// then takes the length of that vector. For a planar closed loop this gives the true area,
        /// never negative. For example, the unit square in the plane x = 0 has zero XY and XZ sums
        /// and a YZ sum of magnitude 1, so the result is 1.
        /// </summary>
        public static double GetPolygonArea(this List<LineSegment3D> lineSegments)
        {
            double sumOfX = 0;
            double sumOfY = 0;
            double sumOfZ = 0;

            foreach (LineSegment3D lineSegment in lineSegments)
            {
                // Get the XY values of the start and end points of the line segment
                double x1 = lineSegment.StartPoint.X;
                double y1 = lineSegment.StartPoint.Y;
                double z1 = lineSegment.StartPoint.Z;

                double x2 = lineSegment.EndPoint.X;
                double y2 = lineSegment.EndPoint.Y;
                double z2 = lineSegment.EndPoint.Z;

                // Calculate the area of the trapezoid formed by the line segment
                double trapezoidOfX = (x2 - x1) * (y1 + y2) / 2;
                double trapezoidOfY = (x2 - x1) * (z1 + z2) / 2;
                double trapezoidOfZ = (y2 - y1) * (z1 + z2) / 2;

                // Add the trapezoid area to the total area
                sumOfX += trapezoidOfX;
                sumOfY += trapezoidOfY;
                sumOfZ += trapezoidOfZ;
            }
            double area = Math.Sqrt(Math.Pow(sumOfX,2) + Math.Pow(sumOfY, 2) + Math.Pow(sumOfZ, 2));
            return area;
        }

        /// <summary>
        /// Line의 정중앙 Z값이 전체 벽선 중에서 가장 낮은 선
        /// </summary>
        public static LineSegment3D GetLowestLine(this Wall wall)
        {
            var lines = wall.GetLineSegment3Ds();
            double minZ = lines.Select(l => l.Center().Z).Min();
            LineSegment3D lowerLine = lines.First(l => l.Center().Z == minZ);

            return lowerLine;
        }
        /// <summary>
        /// Mirrors GetLowestLine using the greatest center Z, with the same empty-input and tie
        /// behaviour.
        /// </summary>
        public static LineSegment3D GetHighestLine(this Wall wall)
        {
            var lines = wall.GetLineSegment3Ds();
            double maxZ = lines.Select(l => l.Center().Z).Max();
            LineSegment3D lowerLine = lines.First(l => l.Center().Z == maxZ);

            return lowerLine;
        }
        /// <summary>
        /// Discards the common point and returns only whether one exists.
        /// </summary>
        public static bool IsConnectedByAnyPoints(this LineSegment3D line, LineSegment3D other, double tolerance)
        {
            return IsConnectedByAnyPoints(line,other,tolerance,out Point3D point);
        }
        /// <summary>
        /// The tests are inclusive (&lt;= tolerance). The reported point always belongs to line,
        /// not other. If both ends of line are near other, the start point is reported. On false,
        /// commonPoint is the default point (the origin), so only the return value tells whether it
        /// is meaningful.
        /// </summary>
        public static bool IsConnectedByAnyPoints(this LineSegment3D line, LineSegment3D other, double tolerance, out Point3D commonPoint)
        {
            //Check commmon point of two lines.
            if (line.StartPoint.DistanceTo(other.StartPoint) <= tolerance || line.StartPoint.DistanceTo(other.EndPoint) <= tolerance)
            {
                //Common point is line's start point in this case.
                commonPoint = line.StartPoint;
                return true;
            }
            else if (line.EndPoint.DistanceTo(other.StartPoint) <= tolerance || line.EndPoint.DistanceTo(other.EndPoint) <= tolerance)
            {
                //Common point is line's end point in this case.
                commonPoint = line.EndPoint;
                return true;
            }
            else
            {
                commonPoint = new Point3D();//none
                return false;
            }
        }
        /// <summary>
        /// Returns true only when the point is within tolerance of the segment and also farther
        /// than tolerance from both of its endpoints. A point at or near an end therefore returns
        /// false.
        /// </summary>
        public static bool IsInsideLine(this Point3D point, LineSegment3D line, double tolerance)
        {
            if(line.ClosestPointTo(point).DistanceTo(point) <= tolerance)
            {
                //coincide with line
                if(point.DistanceTo(line.StartPoint) > tolerance && point.DistanceTo(line.EndPoint)> tolerance)
                {
                    //not coincide with start or end poiont.
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Collects up to two overlap ends: first line's endpoints that lie on other, then other's
        /// endpoints that lie on line while slots remain. An endpoint of other that coincides with
        /// the first collected point is skipped. Example: line (0,0)-(10,0) and other (5,0)-(15,0)
        /// collect (10,0) then (5,0), giving a 5-long overlap. Line (0,0)-(10,0) and other
        /// (10,0)-(20,0) collect only (10,0), so this returns false for end-to-end contact.
        /// </summary>
        public static bool HasOverlapWith
            (this LineSegment2D line, LineSegment2D other, double tolerance, out LineSegment2D overlap)
        {
            Point2D[] overlapPoints = new Point2D[2];
            int count = 0;
            //if the other's closest point to *this start/end point* is the same as line start/end piont, it is a overlap of end points.
            //ex: line ---------      *---------------------* other
            if (other.ClosestPointTo(line.StartPoint).DistanceTo(line.StartPoint) <= tolerance)
            {
                overlapPoints[count] = line.StartPoint;
                count++;
            }
            if (other.ClosestPointTo(line.EndPoint).DistanceTo(line.EndPoint) <= tolerance)
            {
                overlapPoints[count] = line.EndPoint;
                count++;
            }
            if(count < 2)
            {
                //if the *this closest point to other's start/end point* is the same as line start/end piont, it is a overlap of end points.
                //ex:     *---------------* line    |   ---------------  other
                if (line.ClosestPointTo(other.StartPoint).DistanceTo(other.StartPoint) <= tolerance
                    && (count == 0 || overlapPoints[0].DistanceTo(other.StartPoint) > tolerance))
                {
                    overlapPoints[count] = other.StartPoint;
                    count++;
                }
            }
            if(count < 2)
            {
                //if the *this closest point to other's start/end point* is the same as line start/end piont, it is a overlap of end points.
                //ex:     *---------------* line    |   ---------------  other
                if (line.ClosestPointTo(other.EndPoint).DistanceTo(other.EndPoint) <= tolerance
                    && (count == 0 || overlapPoints[0].DistanceTo(other.EndPoint) > tolerance))
                {
                    overlapPoints[count] = other.EndPoint;
                    count++;
                }
            }
            // A pair of collected points closer than tolerance is treated as a touch, not an
            // overlap, and the method returns false.
            if(count >= 2)
            {
                if (overlapPoints[0].DistanceTo(overlapPoints[1]) > tolerance)
                {//two points distance is tolerance ignored.
                    overlap = new LineSegment2D(overlapPoints[0], overlapPoints[1]);
                    return true;
                }
            }
            overlap = new LineSegment2D();
            return false;
        }
        public static bool HasOverlapWith
            (this LineSegment2D line, LineSegment2D other, double tolerance)
        {
            // Discards the overlap segment and returns only the result.
            return line.HasOverlapWith(other, tolerance, out LineSegment2D overlap);
        }
        /// <summary>
        /// True when each endpoint of line lies within tolerance of either endpoint of other, in
        /// either orientation. A shorter segment lying inside other returns false. A zero-length
        /// line sitting at one of other's ends returns true, because both of its endpoints match
        /// that same end.
        /// </summary>
        public static bool HasCompleteOverlapWith
            (this LineSegment2D line, LineSegment2D other, double tolerance)
        {
            if (line.StartPoint.DistanceTo(other.StartPoint) > tolerance && line.StartPoint.DistanceTo(other.EndPoint) > tolerance)
            {
                return false;
            }
            if (line.EndPoint.DistanceTo(other.StartPoint) > tolerance && line.EndPoint.DistanceTo(other.EndPoint) > tolerance)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Applies the same endpoint-matching rule as the 2D overload, using 3D distances.
        /// </summary>
        public static bool HasCompleteOverlapWith
            (this LineSegment3D line, LineSegment3D other, double tolerance)
        {
            if (line.StartPoint.DistanceTo(other.StartPoint) > tolerance && line.StartPoint.DistanceTo(other.EndPoint) > tolerance)
            {
                return false;
            }
            if (line.EndPoint.DistanceTo(other.StartPoint) > tolerance && line.EndPoint.DistanceTo(other.EndPoint) > tolerance)
            {
                return false;
            }
            return true;
        }
        public static Point3D Center(this LineSegment3D line)
        {
            double midX = (line.StartPoint.X + line.EndPoint.X) / 2.0;
            double midY = (line.StartPoint.Y + line.EndPoint.Y) / 2.0;
            double midZ = (line.StartPoint.Z + line.EndPoint.Z) / 2.0;

            return new Point3D(midX, midY, midZ);
        }
        /// <summary>
        /// Drops Z from both endpoints, projecting the segment onto the XY plane.
        /// </summary>
        public static LineSegment2D To2D(this LineSegment3D line)
        {
            return new LineSegment2D(new Point2D(line.StartPoint.X, line.StartPoint.Y), new Point2D(line.EndPoint.X, line.EndPoint.Y));
        }
        /// <summary>
        /// The line direction is close to X axis?
        /// </summary>
        public static bool IsAtDirectionX(this LineSegment2D line, double tolerance = 45)
        {
            // The angle to +X lies between 0 and 180 degrees, so a segment pointing either way
            // along X is accepted. With the default 45, the boundaries are inclusive: direction
            // (1,1) at 45° passes both this test and IsAtDirectionY.
            double tol = line.Direction.AngleTo(new Vector2D(1, 0)).Degrees;            

            if (tol <= tolerance || tol >= 180 - tolerance)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool IsAtDirectionY(this LineSegment2D line, double tolerance = 45)
        {
            // Accepts angles within tolerance of 90 degrees, which is 45 to 135 with the default.
            double angle = line.Direction.AngleTo(new Vector2D(1, 0)).Degrees;

            if (angle >= 90 - tolerance && angle <= 90 + tolerance)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Tests collinearity, not just parallelism. For example, line (0,0)-(1,0) and other
        /// (5,0)-(6,0) give a joining segment along X, so the result is true. For other
        /// (5,1)-(6,1), the joining segment is at about 11.3°, so the result is true only if the
        /// tolerance reaches that angle. Because the check is angular, the allowed sideways offset
        /// grows with the distance between the start points.
        /// </summary>
        public static bool IsAlong(this LineSegment2D line, LineSegment2D other, Angle tolerance)
        {
            // Check if the lines are parallel to each other
            if (!line.IsParallelTo(other, tolerance))
            {
                return false;
            }

            // Check if the two lines are along the same direction
            if (line.StartPoint == other.StartPoint)
            {
                return true;
            }
            LineSegment2D tempLine = new LineSegment2D(line.StartPoint, other.StartPoint);
            if (line.IsParallelTo(tempLine, tolerance))
            {
                return true;
            }
            return false;
        }
    }
}
