/*
 * Abstract base for entities backed by a native PointEntity3d; it adds only a private accessor for
 * that reference.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;

    public abstract class Dot : Entity
    {
        protected Dot(object reference) : base(reference)
        {
            Initialize();
        }

        private PointEntity3d Reference => this.Ref<PointEntity3d>();

        private void Initialize()
        {
        }
    }
}
