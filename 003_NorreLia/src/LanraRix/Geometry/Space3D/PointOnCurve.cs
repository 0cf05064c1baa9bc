/*
 * Ties a parameter to a curve through an AutoCAD PointOnCurve3d and gives the evaluated point and
 * its derivatives. Parameter and Curve can be set and change the wrapped object, so later reads of
 * Point or Derivative use the new values.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public class PointOnCurve : Dot
    {
        
        public PointOnCurve(Curve curve, double parameter)
            : this(new PointOnCurve3d(curve.Ref<Curve3d>(), parameter))
        {
        }
        protected PointOnCurve ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        PointOnCurve3d Reference => Ref<PointOnCurve3d> ();
        
        void Initialize ()
        {
        }
        
        public Point Point
        {
            get
            {
                return Reference.Point.Ref<Point> ();
            }
        }
        public double Parameter
        {
            get
            {
                return Reference.Parameter;
            }
            set
            {
                Reference.Parameter = value;
            }
        }
        public Curve Curve
        {
            get
            {
                return Reference.Curve.Ref<Curve> ();
            }
            set
            {
                // Stores the AutoCAD curve obtained through Ref, not the wrapper passed in; the
                // getter builds its result from that stored curve.
                Reference.Curve = value.Ref<Curve3d> ();
            }
        }
        
        /// <summary>
        /// Order 1 gives the first derivative (tangent) at Parameter, and order 2 the second
        /// derivative.
        /// </summary>
        public Vector Derivative ( int order )
        {
            var derivative = Reference.GetDerivative ( order );
            var vector = derivative.Ref<Vector> ();
            return vector;
        }
    }
}
