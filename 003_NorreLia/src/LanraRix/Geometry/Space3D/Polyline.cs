/*
 * Wraps an AutoCAD PolylineCurve3d and reads its fit points one at a time or collected into a set,
 * on top of the spline data.
 */
namespace LanraRix.Geometry.Space3D
{
    using Data;
    using Autodesk.AutoCAD.Geometry;
    public class Polyline : Spline
    {
        
        protected Polyline ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        PolylineCurve3d Reference => Ref<PolylineCurve3d> ();
        
        void Initialize ()
        {
        }
        
        public int NumberOfFitPoints
        {
            get
            {
                return Reference.NumberOfFitPoints;
            }
        }
        
        public Point PointAt ( int index )
        {
            var p = Reference.FitPointAt ( index );
            var point = p.Ref<Point> ();
            return point;
        }
        
        /// <summary>
        /// Adds fit points in index order and re-reads NumberOfFitPoints on each pass. Three fit
        /// points give PointAt(0), PointAt(1) and PointAt(2), in that order.
        /// </summary>
        public Set<Point> GetPoints ()
        {
            var points = new Set<Point> ();
            
            for ( int i = 0; i < NumberOfFitPoints; i++ )
            {
                points.Add ( PointAt ( i ));
            }
            
            return points;
        }
    }
}
