using System;
using System.Runtime.CompilerServices;

namespace NorreLia.Mathematics
{
    /// <summary>
    /// Tolerance holder used by Approximate; Value is the maximum allowed absolute difference,
    /// compared with strict less-than.
    /// </summary>
    public class Epsilon
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Epsilon(double value)
        {
            this.Value = value;
        }

        #endregion

        #region Static Fields

        /// <summary>
        /// Default tolerance for Approximate(a, b); with Value 10^-6, values differing by less than 10^-6
        /// count as equal.
        /// </summary>
        private static readonly Epsilon minimum = By(6);

        #endregion

        #region Fields

        public readonly double Value;

        #endregion

        #region Static Properties

        public static Epsilon Minimum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return minimum;
            }
        }

        public static double MinimumValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Minimum.Value;
            }
        }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double ToDouble()
        {
            return this.Value;
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Value is ten to the negative power of the argument, so By(3) gives a tolerance of 10^-3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Epsilon By(uint minusPower)
        {
            return new Epsilon(Math.Pow(10, -(double)minusPower));
        }

        #endregion
    }
}
