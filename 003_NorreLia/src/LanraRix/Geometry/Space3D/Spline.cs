/*
 * Exposes the parameter range, the control point and knot counts, and the degree and order of a
 * wrapped AutoCAD SplineEntity3d, and serves as the base for Polyline.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public class Spline : Curve
    {
        
        protected Spline ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        SplineEntity3d Reference => Ref<SplineEntity3d> ();
        
        void Initialize ()
        {
        }
        /// <summary>
        /// StartParameter and EndParameter bound the spline's parameter range as AutoCAD reports
        /// it.
        /// </summary>
        public double StartParameter
        {
            get
            {
                return Reference.StartParameter;
            }
        }
        public double EndParameter
        {
            get
            {
                return Reference.EndParameter;
            }
        }
        public int NumberOfControlPoints
        {
            get
            {
                return Reference.NumberOfControlPoints;
            }
        }
        public int NumberOfKnots
        {
            get
            {
                return Reference.NumberOfKnots;
            }
        }
        public int Degree
        {
            get
            {
                return Reference.Degree;
            }
        }
        /// <summary>
        /// By spline convention, order is degree plus one, so a cubic spline with Degree 3 reports
        /// Order 4.
        /// </summary>
        public int Order
        {
            get
            {
                return Reference.Order;
            }
        }
    }
}
