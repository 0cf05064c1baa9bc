/*
 * Wraps an AutoCAD Scale2d; only the protected constructor and the private accessor for the
 * wrapped value are defined.
 */
namespace LanraRix.Geometry.Space3D
{
    public class Scale2D : Entity
    {

        protected Scale2D(object reference) : base(reference) => Initialize();

        private Autodesk.AutoCAD.Geometry.Scale2d Reference => this.Ref<Autodesk.AutoCAD.Geometry.Scale2d>();

        private void Initialize()
        {
        
        }
    }
}
