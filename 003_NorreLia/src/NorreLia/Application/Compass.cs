/*
 * Converts between points and angles on circles and arcs, and builds a fillet arc tangent to two
 * lines that meet at a shared endpoint. The Angle overloads and PointAt each create a temporary
 * Circle or Arc, read one value from it and dispose it before returning. GetTangentArc works on
 * copies of the lines and uses the private helpers PolarPoint, AngleFromX and isLeft for its plane
 * geometry. Angles are in radians throughout.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application
{
   /// <summary>
   /// محاسبات زاویه و دایره 
   /// </summary>
   public static class Compass
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double Angle(Point center, Point point, double radius)
      {
         var circle = new Circle(center, radius);
         // Arc length divided by radius gives the angle in radians, since length = radius × angle;
         // for radius 2 and a returned length of π the result is π/2.
         var ang = circle.LengthAt(point) / radius;
         circle.Dispose();
         return ang;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double Angle(Point point, double radius)
      {
         return Angle(Point.Origin, point, radius);
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double Angle(Point center, Point point)
      {
         // The radius is taken as the distance to the point itself, so the point lies on the
         // circle being measured.
         var radius = Ruler.Distance(center, point);
         var ang = Angle(center, point, radius);
         return ang;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double Angle(Point startPoint, Point between, Point endPoint)
      {
         var arc = new Arc(startPoint, between, endPoint);
         var ang = arc.Angle;
         arc.Dispose();
         return ang;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static double Angle(Point center, Pair<Point> startAndEnd)
      {
         var arc = new Arc(center, startAndEnd);
         var ang = arc.Angle;
         arc.Dispose();
         return ang;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Point PointAt(Point center, Point startPoint, double angle)
      {
         // This inverts Angle: the angle becomes an arc length (angle × radius) on the circle
         // through startPoint; for radius 3 and angle π/2 the circle is asked for the point 4.712
         // along it.
         var radius = Ruler.Distance(center, startPoint);
         var circle = new Circle(center, radius);
         var pt = circle.PointAt(angle * radius);
         circle.Dispose();
         return pt;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static Arc GetTangentArc(Line l1, Line l2, double radius)
      {
         var arcRadius = radius;
         Arc arc = null;
         // Copies keep the callers' lines unchanged while each copy is flipped, if needed, to
         // start at the shared point, which is taken as l2's start.
         Line Line1 = l1.Copy();
         Line Line2 = l2.Copy();
         Point commonPoint = Line2.StartPoint;
         if (!Line1.StartPoint.Equals(commonPoint))
         {
            Line1.EndPoint = Line1.StartPoint;
            Line1.StartPoint = commonPoint;
         }
         // Points at distance radius along each line serve only to give the two directions leading
         // away from the corner.
         Point arcStartPoint = Line1.PointAt(arcRadius);
         if (!Line2.StartPoint.Equals(commonPoint))
         {
            Line2.EndPoint = Line2.StartPoint;
            Line2.StartPoint = commonPoint;
         }
         Point arcEndPoint = Line2.PointAt(arcRadius);
         double startAngle = AngleFromX(commonPoint, arcStartPoint); // in radians
         double endAngle = AngleFromX(commonPoint, arcEndPoint);     // in radians
         Point midpoint = new Point((arcStartPoint.X + arcEndPoint.X) / 2.0, (arcStartPoint.Y + arcEndPoint.Y) / 2.0, (arcStartPoint.Z + arcEndPoint.Z) / 2.0);
         //Center for arc to be drawn
         double angleCommonPntToMidPnt = AngleFromX(commonPoint, midpoint);
         double included_angle = Math.Abs(endAngle - startAngle);
         double bisected_angle = included_angle / 2;
         // The centre lies on the bisector at radius / sin(half angle); for a 90° corner and
         // radius 1, the half angle of 45° gives 1.414, and the tangent length below is then
         // sqrt(1.414² − 1²) = 1.
         double center_dist = arcRadius / Math.Sin(bisected_angle);
         // The midpoint of two points at equal distance along each line lies on the bisector, so
         // the direction towards it is the bisector direction.
         Point arcCenterPoint = PolarPoint(commonPoint, angleCommonPntToMidPnt, center_dist);
         //The equation for distance from commonPoint to arcStartPoint and arcEndPoint
         double tangentLength = Math.Sqrt(Math.Pow(center_dist, 2.0) - Math.Pow(arcRadius, 2.0));
         Point arcTmpPoint = PolarPoint(commonPoint, angleCommonPntToMidPnt, center_dist - arcRadius);
         Point arcStartPoint2 = PolarPoint(commonPoint, startAngle, tangentLength);
         Point arcEndPoint2 = PolarPoint(commonPoint, endAngle, tangentLength);
         // The turn direction through start point, corner and end point decides which tangent
         // point's angle becomes the arc's start angle.
         if (isLeft(arcEndPoint, commonPoint, arcStartPoint))
         {
            arc = new Arc(arcCenterPoint, arcRadius, AngleFromX(arcCenterPoint, arcEndPoint2), AngleFromX(arcCenterPoint, arcStartPoint2));
         }
         else
         {
            arc = new Arc(arcCenterPoint, arcRadius, AngleFromX(arcCenterPoint, arcStartPoint2), AngleFromX(arcCenterPoint, arcEndPoint2));
         }
         Line1.Dispose();
         Line2.Dispose();
         return arc;
      }

      /// <summary>
      /// Polars the point.
      /// </summary>
      /// <param name="basepoint">The basepoint.</param>
      /// <param name="angle">The angle.</param>
      /// <param name="distance">The distance.</param>
      /// <returns>Point.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static Point PolarPoint(Point basepoint, double angle, double distance)
      {
         // The offset is applied in X and Y only; Z is copied from the base point.
         return new Point(basepoint.X + distance * Math.Cos(angle), basepoint.Y + distance * Math.Sin(angle), basepoint.Z);
      }
      /// <summary>
      /// Anges the X.
      /// </summary>
      /// <param name="pt1">The first Point.</param>
      /// <param name="pt2">The second Point.</param>
      /// <returns>System.Double.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static double AngleFromX(Point pt1, Point pt2)
      {
         // This is the angle of the vector from pt1 to pt2, measured in the plane through the
         // origin with normal Z.
         var pln = new Plane(Point.Origin, Vector.ZAxis);
         Vector v = pt2 - pt1;
         var ang = v.AngleOnPlane(pln);
         return ang;
      }
      /// <summary>
      /// Determines whether [is left] [the specified spt].
      /// </summary>
      /// <param name="spt">The SPT.</param>
      /// <param name="ept">The ept.</param>
      /// <param name="apt">The apt.</param>
      /// <returns><c>true</c> if [is left] [the specified spt]; otherwise, <c>false</c>.</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static bool isLeft(Point spt, Point ept, Point apt)
      {
         // This is the Z component of the cross product (ept − spt) × (apt − spt). For spt (0,0),
         // ept (1,0) and apt (0,1) it is 1, so true means apt is counterclockwise of the direction
         // spt→ept, and collinear points give false.
         double d = ((ept.X - spt.X) * (apt.Y - spt.Y)) - ((apt.X - spt.X) * (ept.Y - spt.Y));
         return (d > 0);
      }


   }
}
