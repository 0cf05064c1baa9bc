using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Mathematics;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using static NorreLia.Data.Extension;
using AutoCADLine = Autodesk.AutoCAD.DatabaseServices.Line;
namespace NorreLia.Application
{
    /// <summary>
    /// Straight line segment wrapper with angle, slope, side and vector helpers.
    /// </summary>
    [DebuggerDisplay("Line({StartPoint.X},{StartPoint.Y},{StartPoint.Z}),({EndPoint.X},{EndPoint.Y},{EndPoint.Z})")]
    public class Line : Curve
    {
        #region Constructors
        /// <summary>
        /// The wrapper made for a line read from the drawing; OnCreate then gives it that line.
        /// </summary>
        public Line() : base() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Line(Point startPoint, Point endPoint) : base()
        {
            setRefrence(startPoint, endPoint);
        }
        /// <summary>
        /// The end point is found from the start point, the length and the angle by Ruler.PointAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Line(Point startPoint, double length, double angle) : base()
        {
            var endPoint = Ruler.PointAt(startPoint, length, angle);
            setRefrence(startPoint, endPoint);
        }

        /// <summary>
        /// Wraps an existing AutoCAD line as it is, without making a new one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Line(AutoCADLine autoCADLine) : base()
        {
            Refrence = autoCADLine;
        }
        /// <summary>
        /// Only the end points are taken from the geometric entity. A new database line is built
        /// from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Line(LinearEntity3d autoCADLinearEntity3d) : base()
        {
            var startPoint = autoCADLinearEntity3d.StartPoint.ToPoint();
            var endPoint = autoCADLinearEntity3d.EndPoint.ToPoint();
            setRefrence(startPoint, endPoint);
        }

        #endregion
        #region Properties
        #region Refrence

        internal new AutoCADLine Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => base.Refrence as AutoCADLine;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => base.Refrence = value;
        }
        #endregion
        #region Angle

        public double Angle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.Angle;
        }

        #endregion
        #region Slope

        /// <summary>
        /// Tangent of the line's angle. For example, an angle of pi/4 gives 1. It grows without
        /// bound as the angle nears vertical.
        /// </summary>
        public double Slope
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Math.Tan(Angle);
        }

        #endregion
        #region Polar

        /// <summary>
        /// Sign of the line's direction, -1 or +1. A helper line is built through StartPoint
        /// roughly perpendicular to this line, using slope -1/Slope. Then the point
        /// Epsilon.MinimumValue along this line is tested against it, and Right gives -1.
        /// </summary>
        public override Polar Polar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var slope = -1 / Slope;
                var y = 2 * Epsilon.MinimumValue + StartPoint.Y + Epsilon.MinimumValue * Math.Sin((Math.PI / 2) - (2 * Angle));
                var x = StartPoint.X + (y - StartPoint.Y) / slope;
                var line = new Line(StartPoint, new Point(x, y));
                var point = PointAt(Epsilon.MinimumValue);
                var result = (Polar)(line.GetSide(point) == Side.Right ? -1 : 1);
                return result;
            }
        }

        #endregion
        #endregion
        #region Methods
        /// <summary>
        /// Geometry-only copy between the same end points. It is not bound to the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Line3d ToLine3d()
        {
            var result = new Line3d(Refrence.StartPoint, Refrence.EndPoint);
            return result;
        }

        /// <summary>
        /// End point minus start point. For example, (1,2) to (4,6) gives (3,4).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector GetVector()
        {
            var startPointVector = StartPoint.GetVector();
            var endPointVector = EndPoint.GetVector();

            var result = endPointVector - startPointVector;

            return result;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setRefrence(Point startPoint, Point endPoint)
        {
            Refrence = new AutoCADLine(startPoint.Refrence, endPoint.Refrence);
        }
    }
}
