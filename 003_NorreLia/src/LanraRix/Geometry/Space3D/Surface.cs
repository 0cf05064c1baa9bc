/*
 * Abstract base that ties 3D surface wrappers such as Planar to an AutoCAD Surface; it adds no
 * members of its own.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public abstract class Surface : Entity
    {
        
        protected Surface ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        Autodesk.AutoCAD.Geometry.Surface Reference => Ref<Autodesk.AutoCAD.Geometry.Surface> ();
        
        void Initialize ()
        {
        }
    }
}
