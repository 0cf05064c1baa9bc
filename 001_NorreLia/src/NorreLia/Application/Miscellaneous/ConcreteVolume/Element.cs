/*
 * Builds solids for concrete elements from drawing geometry: each RectangleElement subclass makes
 * a profile region, places it at the start of its path and extrudes it along that path. Beam hangs
 * a rectangle below its path line and turns it to face the line. Column centres a rectangle on its
 * path and turns it about the profile normal. Slab extrudes its outline downward by its thickness.
 * Each ToSolid disposes its own temporary geometry, but the input line or polyline and the
 * returned solid are left to the caller.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application.Miscellaneous.ConcreteVolume
{
    /// <summary>
    /// Class for define element
    /// </summary>
    public class Element
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Element()
        {
        }
    }

    /// <summary>
    /// Class for define rectangle base element
    /// </summary>
    public class RectangleElement : Element
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RectangleElement()
        {
            // Default step of 0.3; the setter lets callers replace it.
            Step = 0.3;
        }

        #region Property

        /// <summary>
        /// Step between elements
        /// </summary>
        public double Step { get; set; }

        #endregion

        /// <summary>
        /// Method for convert element into solid
        /// </summary>
        /// <returns> Return created solid </returns>
        public virtual Solid ToSolid()
        {
            // The base profile has no shape, so callers get null unless a subclass overrides this.
            return null;
        }
    }

    /// <summary>
    /// Class for define beam element
    /// </summary>
    public class Beam : RectangleElement
    {
        #region Variable

        /// <summary>
        /// Line contain path of beam
        /// </summary>
        private readonly Line _line;

        /// <summary>
        /// Width of beam
        /// </summary>
        private readonly double _width;

        /// <summary>
        /// Thick of beam
        /// </summary>
        private readonly double _thick;

        #endregion

        public Beam(Line line, double width, double thick)
        {
            _line = line;
            _width = width;
            _thick = thick;
        }

        public override Solid ToSolid()
        {
            // The profile top edge lies on y = 0, so the beam hangs below its path line; for width
            // 0.4 and thick 0.6 the corners are (-0.2,-0.6), (-0.2,0), (0.2,0), (0.2,-0.6).
            var start = new Point(-_width / 2f, -_thick);
            var end = new Point(-_width / 2f, 0);
            var end1 = new Point(_width / 2f, 0);
            var end2 = new Point(_width / 2f, -_thick);

            var polyline = new Polyline(new[] { start, end, end1, end2 }, true);
            var region = polyline.ToRegion();
            var vector = _line.GetVector();
            var plane = new Plane(Point.Origin, Vector.ZAxis);

            // Turns the profile in plan by the line's angle on the XY plane less a quarter turn; a
            // line along +X gives a turn of -π/2.
            region.Rotate(vector.AngleOnPlane(plane) - System.Math.PI / 2f);

            var profilePlane = polyline.GetPlane();
            var normal = profilePlane.Normal;

            // The product of the line direction and the profile normal is the axis for tilting the
            // profile so its normal follows the line.
            var axis = vector * normal;
            var angle = normal.AngleTo(vector);
            region.Rotate(angle, axis);

            // Moves the profile from the origin to the line start, where the extrusion begins.
            var vectorOld = _line.StartPoint.GetVector();
            region.Move(vectorOld);

            var solid = new Solid();
            solid.Extrude(region, _line);

            // Only the temporaries made here are disposed; the input line is kept.
            profilePlane.Dispose();
            plane.Dispose();
            polyline.Dispose();
            region.Dispose();

            return solid;
        }
    }

    /// <summary>
    /// Class for define column element
    /// </summary>
    public class Column : RectangleElement
    {
        #region Variable

        /// <summary>
        /// Column path line
        /// </summary>
        private readonly Line _line;

        /// <summary>
        /// Column size
        /// </summary>
        private readonly double _width, _thick;

        /// <summary>
        /// Line normal
        /// </summary>
        private readonly Vector _normal;

        #endregion

        public Column(Line line, double width, double thick, Vector normal)
        {
            _line = line;
            _width = width;
            _thick = thick;
            _normal = normal;
        }

        public override Solid ToSolid()
        {
            // The rectangle is centred on the origin, so the column axis runs through the middle
            // of its section.
            var start = new Point(-_width / 2f, -_thick / 2f);
            var end = new Point(-_width / 2f, _thick / 2f);
            var end1 = new Point(_width / 2f, _thick / 2f);
            var end2 = new Point(_width / 2f, -_thick / 2f);

            var polyline = new Polyline(new[] { start, end, end1, end2 }, true);
            var region = polyline.ToRegion();
            var plane = polyline.GetPlane();
            var normal = plane.Normal;

            var vector = _normal * normal;
            var angle = vector.AngleTo(Vector.XAxis);
            if (angle != 0)
            {
                // Atan of tan folds the angle into (-π/2, π/2); for example 3π/4 becomes -π/4.
                angle = System.Math.Atan(System.Math.Tan(angle));
                if (angle < System.Math.PI / 2f)
                    angle = -angle;

                region.Rotate(angle, normal);
            }

            // Moves the profile to the line start before extruding along the line.
            region.Move(_line.StartPoint.GetVector());

            var solid = new Solid();
            solid.Extrude(region, _line);

            polyline.Dispose();
            region.Dispose();
            plane.Dispose();

            return solid;
        }
    }

    /// <summary>
    /// Class for define slab element
    /// </summary>
    public class Slab : RectangleElement
    {
        #region Variable

        /// <summary>
        /// Slab profile
        /// </summary>
        private readonly Polyline _polyline;

        /// <summary>
        /// Thick of slab
        /// </summary>
        private readonly double _thick;

        #endregion

        public Slab(Polyline polyline, double thick)
        {
            _polyline = polyline;
            _thick = thick;
        }

        public override Solid ToSolid()
        {
            var region = _polyline.ToRegion();
            // The first vertex is the start of the extrusion path.
            var point = _polyline.PointAt(0);

            // The path ends one thickness lower, so the slab lies below its outline; Z = 3 and
            // thick 0.2 give an end at Z = 2.8.
            var point1 = new Point(point.X, point.Y, point.Z - _thick);
            var line = new Line(point, point1);

            var solid = new Solid();
            solid.Extrude(region, line);

            // The temporary line and region are disposed; the input polyline is kept.
            line.Dispose();
            region.Dispose();

            return solid;
        }
    }
}
