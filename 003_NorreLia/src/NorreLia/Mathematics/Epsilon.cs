using global::System.Runtime.CompilerServices;

namespace NorreLia.Mathematics
{

    /// <summary>
    /// Holds a power of ten such as 6, not the tolerance itself; Minimum is 6.
    /// </summary>
    public class Epsilon
    {

        public readonly double Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Epsilon(double value) =>
            Value = value;

        private static Epsilon _Minimum = new Epsilon(6);

        public static Epsilon Minimum => _Minimum;
        public static double MinimumValue => Minimum.Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double ToDouble() =>
            this.Value;

        /// <summary>
        /// Returns the exponent unchanged, e.g. By(3) holds 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Epsilon By(uint minusPower)
        {

            var returned = new Epsilon(minusPower);

            return returned;
        }

    }

}
