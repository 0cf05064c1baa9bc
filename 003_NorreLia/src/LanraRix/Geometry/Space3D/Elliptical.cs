/*
 * Exposes read-only views of an AutoCAD EllipticalArc3d: its center, both axes and radii, its
 * normal and its angular span. Each getter reads straight from the wrapped arc, so the values
 * follow any transform or translation applied through Entity.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public class Elliptical : Curve
    {
        
        protected Elliptical ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        /// <summary>
        /// Every property below goes through this accessor instead of a cached field, so each read
        /// sees the arc's current state.
        /// </summary>
        EllipticalArc3d Reference => Ref<EllipticalArc3d> ();
        
        void Initialize ()
        {
        }
        
        public Point Center
        {
            get
            {
                return Reference.Center.Ref<Point> ();
            }
        }
        public Vector MajorAxis
        {
            get
            {
                return Reference.MajorAxis.Ref<Vector> ();
            }
        }
        public Vector MinorAxis
        {
            get
            {
                return Reference.MinorAxis.Ref<Vector> ();
            }
        }
        public double MajorRadius
        {
            get
            {
                return Reference.MajorRadius;
            }
        }
        public double MinorRadius
        {
            get
            {
                return Reference.MinorRadius;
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
        /// StartAngle and EndAngle are passed through from the AutoCAD arc unchanged, in radians.
        /// </summary>
        public double StartAngle
        {
            get
            {
                return Reference.StartAngle;
            }
        }
        public double EndAngle
        {
            get
            {
                return Reference.EndAngle;
            }
        }
    }
}
