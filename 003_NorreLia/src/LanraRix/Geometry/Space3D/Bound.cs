/*
 * Wraps an AutoCAD BoundBlock3d and exposes its two corner points as Point values; there is no
 * public constructor, so instances come only through the protected one.
 */
namespace LanraRix.Geometry.Space3D
{
    public class Bound : Entity
    {
        protected Bound(object reference) : base(reference) => Initialize();

        private Autodesk.AutoCAD.Geometry.BoundBlock3d Reference => this.Ref<Autodesk.AutoCAD.Geometry.BoundBlock3d>();

        private void Initialize()
        {

        }

        public Point Minimum
        {
            get
            {
                // Each read asks the block for its minimum corner again and wraps the returned
                // Point3d.
                var _minimum = Reference.GetMinimumPoint();
                var result = _minimum.Ref<Point>();
                return result;
            }
        }

        public Point Maximum
        {
            get
            {
                var _maximum = Reference.GetMaximumPoint();
                var result = _maximum.Ref<Point>();
                return result;
            }
        }
    }
}
