namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    /// <summary>
    /// Concrete plane; everything it offers is inherited from Planar, Surface and Entity.
    /// </summary>
    public class Plane : Planar
    {
        
        /// <summary>
        /// The plane through the three points, with origin o and normal (a - o) x (b - o).
        /// </summary>
        public Plane(Point a, Point o, Point b)
            : this(new Autodesk.AutoCAD.Geometry.Plane(o.Ref<Point3d>(), a.Ref<Point3d>() - o.Ref<Point3d>(), b.Ref<Point3d>() - o.Ref<Point3d>()))
        {
        }
        protected Plane ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        Autodesk.AutoCAD.Geometry.Plane Reference => Ref<Autodesk.AutoCAD.Geometry.Plane> ();
        
        void Initialize ()
        {
        }
    }
}
