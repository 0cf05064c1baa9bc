using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using NorreLia.Data;

using System.Linq;

namespace NorreLia.Application.Miscellaneous.ConcreteVolume
{
    /// <summary>
    /// Represents a shear wall element of the concrete volume.
    /// </summary>
    public class ShearWall : RectangleElement
    {
        private readonly Point[] points;

        private readonly double thickness;

        public ShearWall(Point[] points, double thickness)
        {
            this.points = points;
            this.thickness = thickness;
        }

        /// <summary>
        /// Gets level of the shear wall.
        /// </summary>
        /// <param name="points">Four points of the shearwall.</param>
        /// <returns>
        /// An Z range of the shear wall.
        /// </returns>
        public static Pair<double> GetLevel(Point[] points)
        {
            // Only Z is considered, so the pair is (lowest, highest) elevation; an empty array
            // makes Min throw.
            return new Pair<double>(points.Min(p => p.Z), points.Max(p => p.Z));
        }

        /// <summary>
        /// Generates solid geometry of the element.
        /// </summary>
        /// <returns>
        /// A <see cref="Solid"/> represents the geometry.
        /// </returns>
        public override Solid ToSolid()
        {
            using (Polyline3d p = new Polyline3d(this.points))
            using (Plane plane = p.GetPlane())
            {
                Vector side = plane.Normal;   // Adding thickness along normal direction

                // Start and end sit half the thickness either side of the first point, so a
                // thickness of 0.3 gives a 0.3 long sweep path.
                Point start = Ruler.PointAt(this.points[0], this.thickness / 2, side);
                Point end = Ruler.PointAt(this.points[0], this.thickness / 2, -side);

                Vector extrude = start.GetVector() - this.points[0].GetVector();
                using (Line l = new Line(start, end))
                using (Region region = p.ToRegion())
                {
                    // The region lies in the outline's plane; shifting it half the thickness
                    // toward the normal and sweeping along the line to the opposite side centres
                    // the solid on that plane.
                    region.Move(extrude);

                    Solid s = new Solid();

                    s.Extrude(region, l);

                    return s;
                }
            }
        }
    }
}
