/*
 * Sealed wrapper over an AutoCAD Line3d with a private constructor; Linear.GetLine obtains it
 * through Ref.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public sealed class Thread : Linear
    {
        
        Thread ( object reference )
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
