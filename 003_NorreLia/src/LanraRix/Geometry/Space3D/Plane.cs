namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    /// <summary>
    /// Concrete plane; everything it offers is inherited from Planar, Surface and Entity.
    /// </summary>
    public class Plane : Planar
    {
        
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
