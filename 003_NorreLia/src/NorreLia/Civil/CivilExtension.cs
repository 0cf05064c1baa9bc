/*
 * Maps the option enums to the numeric factors that the provision classes multiply into their
 * formulas, and maps Codes to display names. Any value without a case falls back to a neutral 1 or
 * to the ACI08 label.
 */
using System.Runtime.CompilerServices;

namespace NorreLia.Civil
{
    internal static class CivilExtension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToValue(this ReinforcementLocation alpha)
        {
            // Top gives 1.3 and Bottom gives 1; any other value reaches the return after the
            // switch and also gives 1.
            switch (alpha)
            {
                case ReinforcementLocation.Top:
                    return 1.3;
                case ReinforcementLocation.Bottom:
                    return 1d;
            }

            return 1d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToValue(this EpoxyCoated beta)
        {
            // The callers multiply this value by the location value and cap the product at 1.7, so
            // ExpoxyWithCoverLessThan3d on a Top bar ends at 1.7, not 1.95.
            switch (beta)
            {
                case EpoxyCoated.UnCoated:
                    return 1.0;
                case EpoxyCoated.ExpoxyWithCoverLessThan3d:
                    return 1.5;
                case EpoxyCoated.Expoxy:
                    return 1.2;
                default:
                    return 1d;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ToValue(this BondCondition cond)
        {
            // Poor gives 0.7; Good and any unmatched value give 1.
            switch (cond)
            {
                case BondCondition.Good:
                    return 1d;
                case BondCondition.Poor:
                    return 0.7;
            }

            return 1d;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFullName(this Codes code)
        {
            // A code with no case here returns the ACI08 label, so it displays as that code.
            switch (code)
            {
                case Codes.ABA:
                    return "Iranian Concrete Code (ABA)";
                case Codes.Subject9:
                    return "Subject 9 (Iranian Construction National Code)";
                case Codes.Subject9_99:
                    return "Subject 9 (1399)";
                case Codes.ACI02:
                    return "ACI 318-02";
                case Codes.ACI05:
                    return "ACI 318-05";
                case Codes.ACI08:
                    return "ACI 318-08";
                case Codes.ACI19:
                    return "ACI 318-19";
                case Codes.ACI95:
                    return "ACI 318-95";
                case Codes.Eurocode:
                    return "Eurocode";
            }
            return "ACI 318-08";

        }
    }
}
