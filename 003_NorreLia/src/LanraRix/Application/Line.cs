/*
 * Wraps an AutoCAD line segment and adds its length and a computed midpoint.
 */
namespace Lanrarix.Application
{
    public class Line : Curve
    {
        public Line(Geometry.Global.Point startPoint, Geometry.Global.Point endPoint)
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.Line(startPoint.Refrence, endPoint.Refrence);
        }

        /// <summary>
        /// This leaves Refrence unassigned, unlike the public constructor.
        /// </summary>
        private Line() { }

        protected internal new Autodesk.AutoCAD.DatabaseServices.Line Refrence
        {
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.Line;
            set => base.Refrence = value;
        }

        public double Length
        {
            get
            {
                var result = Refrence.Length;
                return result;
            }
        }

        /// <summary>
        /// Averages each coordinate of StartPoint and EndPoint, so (0,0,0) and (4,2,6) give
        /// (2,1,3); the result is a new point with no link to the line.
        /// </summary>
        public Geometry.Global.Point MidPoint
        {
            get
            {
                var x = (EndPoint.X + StartPoint.X) / 2;
                var y = (EndPoint.Y + StartPoint.Y) / 2;
                var z = (EndPoint.Z + StartPoint.Z) / 2;
                var result = new Geometry.Global.Point(x, y, z);
                return result;
            }
        }
    }
}
