using System;
using System.Collections.Generic;

namespace BuildingModel.Geometry
{
    /// <summary>
    /// Second moments of area of a closed polygon about the horizontal and vertical axes through
    /// its centroid, from its vertices in either winding order.
    /// </summary>
    internal static class SecondMoments
    {
        public static void About(List<Point2D> points, out double ixx, out double iyy, out double area)
        {
            double a = 0, sx = 0, sy = 0, ix = 0, iy = 0;
            for (int i = 0; i < points.Count; i++)
            {
                Point2D p = points[i];
                Point2D q = points[(i + 1) % points.Count];
                double cross = p.LocX * q.LocY - q.LocX * p.LocY;
                a += cross / 2;
                sx += (p.LocX + q.LocX) * cross / 6;
                sy += (p.LocY + q.LocY) * cross / 6;
                ix += (p.LocY * p.LocY + p.LocY * q.LocY + q.LocY * q.LocY) * cross / 12;
                iy += (p.LocX * p.LocX + p.LocX * q.LocX + q.LocX * q.LocX) * cross / 12;
            }
            area = Math.Abs(a);
            if (a == 0)
            {
                ixx = 0;
                iyy = 0;
                return;
            }
            double cx = sx / a, cy = sy / a;
            ixx = Math.Abs(ix - a * cy * cy);
            iyy = Math.Abs(iy - a * cx * cx);
        }

        public static double Ixx(List<Point2D> points) { About(points, out double ixx, out _, out _); return ixx; }
        public static double Iyy(List<Point2D> points) { About(points, out _, out double iyy, out _); return iyy; }
        public static double Rxx(List<Point2D> points) { About(points, out double ixx, out _, out double a); return a == 0 ? 0 : Math.Sqrt(ixx / a); }
        public static double Ryy(List<Point2D> points) { About(points, out _, out double iyy, out double a); return a == 0 ? 0 : Math.Sqrt(iyy / a); }
    }
}
