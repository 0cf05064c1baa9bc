/*
 * Abstract base for planar surfaces that reads a point on the plane, its normal and its equation
 * coefficients from a wrapped AutoCAD PlanarEntity.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public abstract class Planar : Surface
    {
        
        protected Planar ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        PlanarEntity Reference => Ref<PlanarEntity> ();
        
        void Initialize ()
        {
        }
        public Point PointOnPlane
        {
            get
            {
                return Reference.PointOnPlane.Ref<Point> ();
            }
        }
        public Vector Normal
        {
            get
            {
                return Reference.Normal.Ref<Vector> ();
            }
        }
        /// <summary>
        /// The coefficients describe Ax + By + Cz + D = 0, so a point lies on the plane when that
        /// sum is zero for its coordinates.
        /// </summary>
        public PlanarCoefficients Coefficients
        {
            get
            {
                return Reference.Coefficients.Ref<PlanarCoefficients> ();
            }
        }
    }
}
