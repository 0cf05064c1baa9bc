/*
 * Static drawing helpers that build a line between two points, a column's local-axis direction,
 * and small sign markers.
 */
using System;
using System.Linq;
using LanraRix.Data;
using LanraRix.Application;
using LanraRix.Geometry;
using LanraRix.Drawing;

namespace LanraRix.Views
{
    public class Helper
    {
        public static Line GetLine(Point a, Point b) => new Line(a, b);

        public static Point GetColumnLP(double angle)
        {
            // The angle is in degrees and is turned by 90 before conversion, and both components
            // are rounded to two decimals. For example, 45 gives (-0.71, 0.71, 0).
            var angleInRadian = (angle + 90).ToRadian();
            var kx = Math.Round(Math.Cos(angleInRadian), 2);
            var ky = Math.Round(Math.Sin(angleInRadian), 2);

            return new Point(kx, ky, 0);
        }

        public static Flat OneSidedSign()
        {
            var points = new Points(new Set<Point>
            {
                new Point(-0.06, 0.06, 0),
                new Point(-0.15, 0, 0),
                Point.Origin,
                new Point(0.15, 0, 0),
                new Point(0.06, -0.06, 0)
            });
            var marker = new Flat(points, false);

            return marker;
        }

        public static Set<Flat> TwoSidedSign()
        {
            // The second marker is a copy rotated 90 degrees about the Z axis through the origin,
            // and both markers are returned.
            var marker = OneSidedSign();
            var angle = 90.ToRadian();
            var mat = Matrix.Rotation(angle, Vector.ZAxis, Point.Origin);
            var rotMarker = marker.Transformed(mat).Cast<Flat>();
            return new Set<Flat>() { marker, rotMarker };
        }
    }
}
