using global::System.Runtime.CompilerServices;

namespace NorreLia.Mathematics
{

    /// <summary>
    /// A tolerance given by its power of ten: 6 holds 1E-6, so Minimum is 1E-6.
    /// </summary>
    public class Epsilon
    {

        public readonly double Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Epsilon(double value) =>
            Value = global::System.Math.Pow(10, -value);

        private static Epsilon _Minimum = new Epsilon(6);

        public static Epsilon Minimum => _Minimum;
        public static double MinimumValue => Minimum.Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double ToDouble() =>
            this.Value;

        /// <summary>
        /// By(3) holds 1E-3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Epsilon By(uint minusPower)
        {

            var returned = new Epsilon(minusPower);

            return returned;
        }

    }

}
