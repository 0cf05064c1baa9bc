/*
 * Holds the shared bounds tolerance and a comparator that orders points clockwise around a center,
 * for sorting polygon vertices.
 */
using System;

namespace LanraRix.Geometry
{
    public static class Geometer
    {
        /// <summary>
        /// Builds a new tolerance of 1e-3 for both vectors and points on every read.
        /// </summary>
        public static Tolerance BoundsTolerance { get { var e = Math.Pow(10, -3); var result = new Tolerance(e, e); return result; } }

        public static bool Less(Point center, Point a, Point b)
        {
            // Points on or to the right of the center's vertical line come before points to its
            // left.
            if (a.X - center.X >= 0 && b.X - center.X < 0) return true;
            if (a.X - center.X < 0 && b.X - center.X >= 0) return false;
            if (a.X - center.X == 0 && b.X - center.X == 0) { if (a.Y - center.Y >= 0 || b.Y - center.Y >= 0) return a.Y > b.Y; return b.Y > a.Y; }

            // компонент векторного произведения векторов (a - center)x(b - center)
            var cross = (a.X - center.X) * (b.Y - center.Y) - (b.X - center.X) * (a.Y - center.Y);
            // A negative cross product means a precedes b clockwise: a=(0,1) and b=(1,0) about the
            // origin give -1.
            if (cross < 0) return true;
            if (cross > 0) return false;

            // Squared distances are truncated to int, so distances closer than 1 unit compare
            // as equal.
            var d1 = (int)((a.X - center.X) * (a.X - center.X) + (a.Y - center.Y) * (a.Y - center.Y));
            var d2 = (int)((b.X - center.X) * (b.X - center.X) + (b.Y - center.Y) * (b.Y - center.Y));
            return d1 > d2;
        }
    }
}
