/*
 * An immutable pair of values M and V. Every operator works on each component and returns a new
 * instance. For example, (10,4)+(2,1) gives (12,5) and 2*(10,4) gives (20,8). Dividing by zero
 * follows double rules and yields infinity or NaN, and a null operand throws
 * NullReferenceException.
 */
namespace NorreLia.Core.Slab.ModelingTools
{
    public class StripForce
    {
        public readonly double M;
        public readonly double V;

        public StripForce(double m, double v)
        {
            M = m;
            V = v;
        }

        public static StripForce operator +(StripForce stripForce1, StripForce stripForce2)
        {
            return new StripForce(stripForce1.M + stripForce2.M, stripForce1.V + stripForce2.V);
        }

        public static StripForce operator -(StripForce stripForce1, StripForce stripForce2)
        {
            return new StripForce(stripForce1.M - stripForce2.M, stripForce1.V - stripForce2.V);
        }

        public static StripForce operator *(double factor, StripForce stripForce)
        {
            // Delegates to the force-first form so both operand orders give the same result.
            return stripForce * factor;
        }

        public static StripForce operator *(StripForce stripForce, double factor)
        {
            return new StripForce(stripForce.M * factor, stripForce.V * factor);
        }

        public static StripForce operator /(StripForce stripForce, double factor)
        {
            return new StripForce(stripForce.M / factor, stripForce.V / factor);
        }
    }
}
