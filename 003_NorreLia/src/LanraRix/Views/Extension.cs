/*
 * Geometry helpers for point lists. ToMesh thickens a planar polygon into a two-layer mesh, ToFlat
 * wraps the points in a Flat, and GetPanelCentriod returns their centroid.
 */
using System.Collections.Generic;
using System.Linq;
using LanraRix.Application;
using LanraRix.Data;
using LanraRix.Drawing;
using LanraRix.Geometry;
using LanraRix.Geometry.Space3D;

namespace LanraRix.Views
{
    public static class Extension
    {
        public static Mesh ToMesh(this IEnumerable<Point> points, double thickness)
        {
            var MaxColumns = 2;
            var ps         = points.ToSet();
            var Columns    = MaxColumns;
            var Rows       = ps.Count;
            var O          = ps.First();
            var A          = ps[1];
            var B          = ps.Last();
            // The plane passes through the second, first and last points, so there must be at
            // least two points and those three should not be collinear.
            var plane      = new Plane(A, O, B);
            var normal     = plane.Normal;
            // Each face is offset half the thickness from the plane, so 0.3 gives ±0.15.
            var dis        = thickness / 2;
            var knots      = new Set<Point>();

            // Front
            var flat = new Plane(A, O, B);
            flat.Translate(normal.Multiply(dis));
            ps.ForEach(e => knots.Add(e.OrthoProject(flat)));

            // Back
            flat = new Plane(A, O, B);
            flat.Translate(normal.Multiply(-dis));
            ps.ForEach(e => knots.Add(e.OrthoProject(flat)));


            // The knots hold all front points first, then all back points.
            return new Mesh(PolyMeshType.SimpleMesh, Columns, Rows, new Points(knots), true, true);
        }

        public static Flat ToFlat(this IEnumerable<Point> points, bool closed)
        {
            return new Flat(new Points(points), closed);
        }

        public static Point GetPanelCentriod(this IEnumerable<Point> points)
        {
            return points.ToSet().GetCentroid();
        }
    }
}
