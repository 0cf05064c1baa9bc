/*
 * Read-only holder for the A, B, C and D of a plane equation Ax + By + Cz + D = 0, taken from an
 * AutoCAD PlanarEquationCoefficients.
 */
namespace LanraRix.Geometry.Space3D
{
    using Autodesk.AutoCAD.Geometry;
    public class PlanarCoefficients : Geometric
    {
        
        protected PlanarCoefficients ( object reference )
            : base ( reference )
        {
            Initialize ();
        }
        
        PlanarEquationCoefficients Reference => Ref<PlanarEquationCoefficients> ();
        
        void Initialize ()
        {
        }
        public double A
        {
            get
            {
                return Reference.A;
            }
        }
        public double B
        {
            get
            {
                return Reference.B;
            }
        }
        public double C
        {
            get
            {
                return Reference.C;
            }
        }
        /// <summary>
        /// D is the constant term. For the plane z = 5 with normal (0, 0, 1), A = B = 0, C = 1 and
        /// D = -5.
        /// </summary>
        public double D
        {
            get
            {
                return Reference.D;
            }
        }
    }
}
