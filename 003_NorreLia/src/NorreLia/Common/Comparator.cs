/*
 * Three-way comparison of doubles that treats values within a tolerance as equal. Lengths and
 * angles have separate defaults of the same size.
 */
using System;
using System.Runtime.CompilerServices;

namespace NorreLia.Common
{
    public static class Comparator
    {
        public const double LengthEqualityError = 1E-6;
        public const double AngleEqualityError = 1E-6;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CompareLength(this double value1, double value2)
        {
            // The extension form lets a caller write a.CompareLength(b) with the default
            // tolerance.
            return Comparator.CompareLength(value1, value2, toleranceFactor: 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CompareLength(this double value1, double value2, double toleranceFactor)
        {
            // A positive toleranceFactor scales the 1E-6 default, so 10 gives 1E-5. A negative
            // factor is negated and used as an absolute tolerance, so -0.01 gives 0.01. A factor
            // of zero gives a tolerance of 0, which the strict < never passes, so CompareTo alone
            // decides.
            if (Math.Abs(value1 - value2) < ((toleranceFactor > 0) ? (Comparator.LengthEqualityError * toleranceFactor) : (-toleranceFactor)))
                return 0;
            return value1.CompareTo(value2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CompareAngle(double value1, double value2)
        {
            return Comparator.CompareAngle(value1, value2, toleranceFactor: 1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int CompareAngle(double value1, double value2, double toleranceFactor)
        {
            if (Math.Abs(value1 - value2) < ((toleranceFactor > 0) ? (Comparator.AngleEqualityError * toleranceFactor) : (-toleranceFactor)))
                return 0;
            return value1.CompareTo(value2);
        }
    }
}
