/*
 * Converts between points on a circle and angles, and builds a tangent arc in the corner between
 * two lines. The angle-from-point overloads go through Circle and divide a length by the radius.
 * When no radius is given, that overload uses the distance from center to point, and when no
 * center is given, it uses the origin. The three-point and pair overloads hand the work to Arc.
 * PointAt reverses the length-over-radius step. BuildArc uses the private helpers, which work in
 * the XY plane, to put the arc center on the corner bisector and its ends at the tangent points.
 */
using System;
using System.Linq;

using NorreLia.Data;

namespace NorreLia.Application
{
	public static class Compass
	{
		/// <summary>
		/// Divides the length Circle reports for the point by the radius, so a length of 2 on
		/// radius 4 gives 0.5.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double Angle(Point center, Point point, double radius)
		{
			using (Circle circle = new Circle(center, radius))
				return circle.LengthAt(point) / radius;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double Angle(Point point, double radius)
		{
			return Angle(Point.Origin, point, radius);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double Angle(Point center, Point point)
		{
			// The radius is the center-to-point distance, so the measured point always lies on the
			// circle.
			double radius = Ruler.Distance(center, point);
			double angle = Angle(center, point, radius);
			return angle;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double Angle(Point startPoint, Point between, Point endPoint)
		{
			using (Arc arc = new Arc(startPoint, between, endPoint))
				return arc.Angle;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double Angle(Point center, Pair<Point> startAndEnd)
		{
			using (Arc arc = new Arc(center, startAndEnd))
				return arc.Angle;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Point PointAt(Point center, Point startPoint, double angle)
		{
			
			// startPoint only sets the radius here: angle 0.5 at radius 4 asks the circle for the
			// point at length 2.
			double radius = Ruler.Distance(center, startPoint);
			using (Circle circle = new Circle(center, radius))
			{
				Point point = circle.PointAt(angle * radius); //längdvinkel samma som bågens längd; vinkel*längd = längd.
				return point;
			}	
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Arc BuildArc(object first, object second, double radius)
		{
			Arc arc = null;
			// Both arguments must be Line or the casts throw. The copies keep the caller's lines
			// unchanged by the reorientation below and are disposed before returning.
			Line firstLine = ((Line)first).Copy();
			Line secondLine = ((Line)second).Copy();
			Point corner = secondLine.StartPoint;
			// The corner is the second line's start. If the first line does not start there, it is
			// turned to run from the corner to its old start point.
			if (!firstLine.StartPoint.Equals(corner))
			{
				firstLine.EndPoint = firstLine.StartPoint;
				firstLine.StartPoint = corner;
			}
			Point firstPoint = firstLine.PointAt(radius);
			Point secondPoint = secondLine.PointAt(radius);
			double firstAngle = VectorAngle(corner, firstPoint);
			double secondAngle = VectorAngle(corner, secondPoint);
			// firstPoint and secondPoint both lie one radius out along their lines, so their
			// midpoint gives the bisector direction.
			Point middle = new Point((firstPoint.X + secondPoint.X) / 2, (firstPoint.Y + secondPoint.Y) / 2, (firstPoint.Z + secondPoint.Z) / 2);
			double bisector = VectorAngle(corner, middle);
			// Folding to at most pi keeps the interior angle. The center sits radius/sin(half)
			// from the corner, so a right angle with radius 1 gives 1.414 and tangent length 1. An
			// opening of 0 divides by zero.
			double opening = System.Math.Abs(secondAngle - firstAngle);
			if (opening > System.Math.PI)
				opening = 2 * System.Math.PI - opening;
			double halfOpening = opening / 2;
			double centerDistance = radius / System.Math.Sin(halfOpening);
			Point center = OffsetPoint(corner, bisector, centerDistance);
			double tangentLength = System.Math.Sqrt(System.Math.Pow(centerDistance, 2) - System.Math.Pow(radius, 2));
			Point firstTangent = OffsetPoint(corner, firstAngle, tangentLength);
			Point secondTangent = OffsetPoint(corner, secondAngle, tangentLength);
			// Which tangent angle becomes the arc's start depends on the turn direction at the
			// corner.
			if (TurnsLeft(secondPoint, corner, firstPoint))
			{
				arc = new Arc(center, radius, VectorAngle(center, secondTangent), VectorAngle(center, firstTangent));
			}
			else
			{
				arc = new Arc(center, radius, VectorAngle(center, firstTangent), VectorAngle(center, secondTangent));
			}
			firstLine.Dispose();
			secondLine.Dispose();
			return arc;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Point OffsetPoint(Point point, double angle, double distance)
		{
			// Moves in the XY plane only and keeps Z.
			return new Point(point.X + distance * System.Math.Cos(angle), point.Y + distance * System.Math.Sin(angle), point.Z);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static double VectorAngle(Point from, Point to)
		{
			// Measures the direction's angle on the XY plane.
			Plane plane = new Plane(new Point(0, 0, 0), new Vector(0, 0, 1));
			Vector direction = to - from;
			return direction.AngleOnPlane(plane);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool TurnsLeft(Point first, Point second, Point third)
		{
			// Z component of the cross product in XY. Collinear points give 0 and count as not
			// turning left.
			double cross = (second.X - first.X) * (third.Y - first.Y) - (third.X - first.X) * (second.Y - first.Y);
			return cross > 0;
		}
	}
}
