/*
 * Wraps an AutoCAD LineSegment3d between two points and adds the midpoint, the length and the
 * bisecting plane to Linear's members.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public class Line : Linear
    {
        
        public Line(Point start, Point end)
            : this(new LineSegment3d(start.Ref<Point3d>(), end.Ref<Point3d>()))
        {
        }
        protected Line ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        LineSegment3d Reference => Ref<LineSegment3d> ();
        
        void Initialize ()
        {
        }
        
        public Point Middle
        {
            get
            {
                return Reference.MidPoint.Ref<Point> ();
            }
        }
        public double Length
        {
            get
            {
                return Reference.Length;
            }
        }
        
        /// <summary>
        /// The AutoCAD bisector passes through the midpoint and is perpendicular to the segment.
        /// For (0,0,0)–(2,0,0) that is the plane x = 1.
        /// </summary>
        public Plane Bisector ()
        {
            var bisector = Reference.GetBisector ();
            var plane = bisector.Ref<Plane> ();
            return plane;
        }
    }
}
