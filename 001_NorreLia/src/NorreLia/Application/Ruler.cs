/*
 * Answers small plane-geometry questions (distance, angle, slope, perpendicular bisectors, side
 * tests and polar points) by building a short-lived Line or Circle from the inputs, reading one
 * property and disposing it. The bisector methods feed the polar ones: Bisector takes a
 * perpendicular angle from the line's slope, then PointAt walks that angle around the midpoint
 * through FindPoint. The PointAt overloads fill in the origin, a zero angle and Vector.ZAxis
 * before reaching FindPoint. Bisector(Line, ...) hands its new Line to the caller to dispose,
 * while every other method disposes each Line or Circle it creates.
 */
using System;

using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Application;

namespace NorreLia.Application {
  public static class Ruler {
    #region Public Methods

    #region Get Length

    /// <summary>
    /// Calculates the Euclidean distance between points
    /// </summary>
    /// <param name="p1">First Point</param>
    /// <param name="p2">Second Point</param>
    /// <returns>The distance evaluated</returns>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static double Distance(Point p1, Point p2) {
      // The length is read from a throwaway line between the two points and kept in a local before
      // Dispose, so the line is not touched afterwards.
      Line line = new Line(p1, p2);
      double angle = line.Length;
      line.Dispose();
      return angle;
    }
    #endregion

    #region Get Angles

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static double Angle(Point startPoint, Point endPoint) {
      Line line;
      line = new Line(startPoint, endPoint);
      double angle = line.Angle;
      line.Dispose();
      return angle;
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static double Angle(double slope) {
      // Math.Atan returns values in (-π/2, π/2), so direction is lost: slope 1 gives π/4 whether
      // the line runs up-right or down-left.
      return Math.Atan(slope);
    }
    #endregion

    #region Get Slope

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static double Slope(Point startPoint, Point endPoint) {
      Line line = new Line(startPoint, endPoint);
      double slope = line.Slope;
      line.Dispose();
      return slope;
    }
    #endregion
    #endregion

    #region Triangle Stuff

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Line Bisector(Line line, double bisectorLength) {
      double angle;
      Point middle;
      Line bisector;
      // The perpendicular slope is -1/slope; for slope 2 that is -0.5, and Atan(-0.5) is about
      // -0.4636. A slope of zero gives an infinite quotient, whose Atan is ±π/2.
      angle = Angle(-1 / line.Slope);
      middle = line.MidPoint;
      // The far end lies |bisectorLength| from the midpoint along that angle; the sign of the
      // length is acted on only by the mirror below.
      bisector = new Line(middle, PointAt(middle, Math.Abs(bisectorLength), angle));
      // A negative length puts the bisector on the other side of the line
      if (bisectorLength < 0) {
        bisector.Mirror(line);
      }
      return bisector;
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Point Bisector(Point startPoint, Point endPoint, double bisectorLength) {
      Line line;
      Point point;
      line = new Line(startPoint, endPoint);
      // The bisector's end point is the answer, so both the temporary line and the bisector are
      // disposed here because neither leaves the method.
      Line bisector = Bisector(line, bisectorLength);
      point = bisector.EndPoint;
      line.Dispose();
      bisector.Dispose();
      return point;
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Side GetSide(Point startPoint, Point endPoint, Point target) {
      Line line;
      Side side;
      line = new Line(startPoint, endPoint);
      // The side test itself is delegated to target.GetSide against the temporary line.
      side = target.GetSide(line);
      line.Dispose();
      return side;
    }
    #endregion

    #region Polar Coordinates

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static Point FindPoint(Point point, double length, double angle, Vector vector) {
      Circle circle;
      // The circle is centred on point with radius length and built with the given vector; the
      // point is then found by measuring along its perimeter.
      circle = new Circle(point, length, vector);
      // Angle times radius equals the arc length for that angle; for example, radius 2 and angle
      // π/2 give about 3.1416. The host takes no length below 0 or past the circumference, so
      // the angle is first brought into [0, 2π): -π/2 is 3π/2.
      double turn = (angle % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI);
      Point actualPoint = circle.PointAt(turn * length);
      circle.Dispose();
      return actualPoint;
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Point PointAt(Point zero, double length, Vector side) {
      // The point lies length along the side vector's own direction from zero.
      Vector direction = side.Normal;
      return new Point(zero.GetNativePoint() + direction.Geometry * length);
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Point PointAt(Point zero, double length, double angle) {
      // Vector.ZAxis is supplied for the circle, so callers give only a centre, a radius and an
      // angle.
      return FindPoint(zero, length, angle, Vector.ZAxis);
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Point PointAt(Point zero, double length) {
      // With a zero angle the arc length is 0, so the point is the circle's start position at
      // distance length from zero.
      return PointAt(zero, length, 0d);
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Point PointAt(double length, double angle) {
      // The point is measured from Point.Origin as the centre.
      return PointAt(Point.Origin, length, angle);
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static Point PointAt(double length) {
      // Combines the origin centre with a zero angle, giving the circle's start point at radius
      // length around Point.Origin.
      return PointAt(length, 0d);
    }
    #endregion
  }
}
