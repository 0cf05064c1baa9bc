/*
 * Unbounded straight line through two given points, wrapping an AutoCAD Line3d. Unlike Line, it
 * continues past both points.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public class Streak : Linear
    {
        
        public Streak(Point first, Point second)
            : this(new Line3d(first.Ref<Point3d>(), second.Ref<Point3d>()))
        {
        }
        protected Streak ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        Line3d Reference => Ref<Line3d> ();
        
        void Initialize ()
        {
        }
    }
}
