/*
 * Builds 2D lines and streaks from two points or a point and a vector. It also measures the
 * distance between points and finds a point on a curve at a given distance.
 */
using LanraRix.Geometry;
using LanraRix.Geometry.Space2D;

namespace LanraRix.Drafting.Tools
{
	public class Ruler : Tool
	{
		public Ruler()
		{
			Initialize();
		}

		private static void Initialize()
		{
		}

		private Point2D origin => Point2D.Origin;

		/// <summary>
		/// The line starts at the origin and runs along the vector (length, 0), parallel to the X
		/// axis.
		/// </summary>
		public Line2D DrawHorizon(double length)
		{
			Vector2D vector = new Vector2D(length, 0);
			Line2D line = new Line2D(origin, vector);

			return line;
		}

		public Line2D DrawLine(Point2D first, Point2D second)
		{
			Line2D result = new Line2D(first, second);

			return result;
		}

		public Line2D DrawLine(Point2D point, Vector2D vector)
		{
			Line2D result = new Line2D(point, vector);

			return result;
		}
		
		public Streak2D DrawStreak2D(Point2D first, Point2D second)
		{
			Streak2D result = new Streak2D(first, second);

			return result;
		}

		public Streak2D DrawStreak2D(Point2D point, Vector2D vector)
		{
			Streak2D result = new Streak2D(point, vector);

			return result;
		}
		
		public double GetLength(Point2D first, Point2D second)
		{
			Line2D line = new Line2D(first, second);
			double length = line.Length;

			return length;
		}

		public Point2D GetPointOnLine(Curve2D curve, double value)
		{
			double lenght = GetLength(curve.Start, curve.End);
			// The ratio uses the straight Start-to-End distance, not the curve's own length. For
			// example, value 2.5 on a length of 10 gives 0.25. If the ends coincide, the double
			// division gives infinity or NaN.
			double ratio = value / lenght;
			Point2D point2d = curve.EvaluatePoint(ratio);
			
			return point2d;
		}
	}
}
