/*
 * Extension methods that make Point values from the X and Y of 2D points, for a sequence or for
 * one point.
 */
using System.Collections.Generic;
using System.Linq;
using LanraRix.Data;
using LanraRix.Geometry;
using LanraRix.Geometry.Space2D;

namespace LanraRix.Drafting
{
	public static class Extension
	{
		public static Set<Point> To3DPoints(this IEnumerable<Point2D> points)
		{
			Set<Point> result = new Set<Point>();

			points.ToSet().ForEach(e => result.Add(new Point(e.X, e.Y)));
			return result;
		}
		
		public static Point To3DPoint(this Point2D point)
		{
			Set<Point2D> points = new Set<Point2D>();

			points.Add(point);
			// The single point is wrapped in a one-item set, so Single throws unless the
			// conversion yields exactly one point.
			Point result = points.To3DPoints().Single();

			return result;
		}
	}
}
