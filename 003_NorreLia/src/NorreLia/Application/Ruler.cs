/*
 * Static geometry helpers for distance, angle, slope and side queries. Each builds a temporary
 * wrapper Line or Circle, reads one value from it and disposes it before returning. A
 * perpendicular bisector starts at a line's midpoint and runs at the angle whose slope is the
 * negative reciprocal of the line's slope. Placing a point at an angle goes through a circle
 * centred on the start point.
 */
using System;
using AcadPoint3d = Autodesk.AutoCAD.Geometry.Point3d;
using AcadVector3d = Autodesk.AutoCAD.Geometry.Vector3d;

namespace NorreLia.Application
{
    public static class Ruler
    {
        public static double Distance(Point p1, Point p2)
        {
            var line = new Line(p1, p2);
            var result = line.Length;

            line.Dispose();
            return result;
        }
        public static double Angle(Point startPoint, Point endPoint)
        {
            var line = new Line(startPoint, endPoint);

            var result = line.Angle;
            line.Dispose();

            return result;
        }
        public static double Angle(double slope)
        {
            // Atan returns radians in (-pi/2, pi/2), so a slope of 1 gives pi/4 and the
            // direction's quadrant is lost.
            return Math.Atan(slope);
        }
        public static double Slope(Point startPoint, Point endPoint)
        {
            var line = new Line(startPoint, endPoint);

            var result = line.Slope;
            line.Dispose();

            return result;
        }
        public static Line Bisector(Line line, double bisectorLength)
        {
            // A slope of 2 gives -1/2, an angle of about -0.4636 rad. A slope of 0 makes the
            // division negative infinity and Atan returns -pi/2, so the bisector of a horizontal
            // line points straight down before any mirroring.
            double angle = Angle(-1 / line.Slope);
            Point zero = line.MidPoint;

            // The sign of the length is dropped here and used below to pick the side.
            Point afterZero = PointAt(zero, Math.Abs(bisectorLength), angle);

            Line lineBisector = new Line(zero, afterZero);

            // if lenngth is negative then mirror line
            if (bisectorLength < 0)
            {
                lineBisector.Mirror(line);
            }
            return lineBisector;
        }
        /// <summary>
        /// Returns only the far end of the bisector, and both temporary lines are disposed first.
        /// Bisector(Line) itself leaves the line it is given to its caller.
        /// </summary>
        public static Point Bisector(Point startPoint, Point endPoint, double bisectorLength)
        {
            var line = new Line(startPoint, endPoint);

            var bisectorLine = Bisector(line, bisectorLength);
            var resault = bisectorLine.EndPoint;

            line.Dispose();
            bisectorLine.Dispose();

            return resault;
        }
        public static Side GetSide(Point startPoint, Point endPoint, Point target)
        {
            // Defers to Point.GetSide, so the order of start and end sets which side is which.
            var line = new Line(startPoint, endPoint);

            var resalt = target.GetSide(line);

            line.Dispose();

            return resalt;
        }

        /// <summary>
        /// The position along the circle is arc length, so angle times radius is passed; radius 2
        /// at pi/2 means 2·pi/2 = pi. The host takes no length below 0 or past the circumference,
        /// so the angle is first brought into [0, 2·pi): -pi/2 is 3·pi/2.
        /// </summary>
        private static Point PointAtWidthNormal(Point zero, double length, double angle, Vector normal)
        {
            var result = new Circle(zero, length, normal);
            var turn = (angle % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI);

            var p = result.PointAt(turn * length);

            // The circle only serves to locate the point; it is released before the point is
            // returned.
            result.Dispose();

            return p;
        }
        public static Point PointAt(Point zero, double length, Vector side)
        {
            // The point lies length along the side vector's own direction from zero.
            var direction = side.Normal;

            return new Point(zero.Refrence + direction.Refrence * length);
        }
        public static Point PointAt(Point zero, double length, double angle)
        {
            // The Z axis is the circle's normal, so the result lies in the plane through zero
            // parallel to XY.
            return PointAtWidthNormal(zero, length, angle, Vector.ZAxis);
        }
        public static Point PointAt(Point zero, double length)
        {
            // Uses angle 0.
            return PointAt(zero, length, 0);
        }
        public static Point PointAt(double length, double angle)
        {
            // Measures from the origin.
            return PointAt(Point.Origin, length, angle);
        }
        public static Point PointAt(double length)
        {
            return PointAt(length, 0);
        }
    }
}
