/*
 * Wraps an AutoCAD Ray3d, a half-line, with only Linear's members; it can be created only through
 * the protected constructor.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public class Ray : Linear
    {
        
        protected Ray ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        Ray3d Reference => Ref<Ray3d> ();
        
        void Initialize ()
        {
        }
    }
}
