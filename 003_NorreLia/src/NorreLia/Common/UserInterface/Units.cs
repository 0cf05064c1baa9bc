/*
 * Converts values between a user-chosen unit system and the program's internal units. Each Unit
 * maps to a weight factor and a length factor. A value's dimension is passed as integer powers of
 * weight, length and angle. ConvertToProgram multiplies by each factor raised to its power, and
 * ConvertToUser divides by the same product. The two therefore invert each other for equal
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NorreLia.Common.UserInterface
{
    public static class Units
    {
        /// <summary>
        /// Kgf_m has both factors equal to 1, so program values are expressed in that system.
        /// Angles use the degree-to-radian factor π/180.
        /// </summary>
        private static Dictionary<Unit, UnitFactors> UnitToFactor;
        private static double AngleFactor;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Units()
        {
            UnitToFactor = new Dictionary<Unit, UnitFactors>();
            AngleFactor = (Math.PI / 180);

            // UnitFactors takes weight before length, so in each row the second argument is the
            // weight factor and the third is the length factor.
            UnitToFactor.Add(Unit.N_mm, new UnitFactors(Unit.N_mm, 0.10197161921815055, 0.001));
            UnitToFactor.Add(Unit.N_cm, new UnitFactors(Unit.N_cm, 0.10197161921815055, 0.01));
            UnitToFactor.Add(Unit.N_m, new UnitFactors(Unit.N_m, 0.10197161921815055, 1));

            UnitToFactor.Add(Unit.KN_mm, new UnitFactors(Unit.KN_mm, 101.97161921815055, 0.001));
            UnitToFactor.Add(Unit.KN_cm, new UnitFactors(Unit.KN_cm, 101.97161921815055, 0.01));
            UnitToFactor.Add(Unit.KN_m, new UnitFactors(Unit.KN_m, 101.97161921815055, 1));

            UnitToFactor.Add(Unit.Kgf_mm, new UnitFactors(Unit.Kgf_mm, 1, 0.001));
            UnitToFactor.Add(Unit.Kgf_cm, new UnitFactors(Unit.Kgf_cm, 1, 0.01));
            UnitToFactor.Add(Unit.Kgf_m, new UnitFactors(Unit.Kgf_m, 1, 1));

            UnitToFactor.Add(Unit.Ton_mm, new UnitFactors(Unit.Ton_mm, 1000, 0.001));
            UnitToFactor.Add(Unit.Ton_cm, new UnitFactors(Unit.Ton_cm, 1000, 0.01));
            UnitToFactor.Add(Unit.Ton_m, new UnitFactors(Unit.Ton_m, 1000, 1));

            UnitToFactor.Add(Unit.lb_in, new UnitFactors(Unit.lb_in, 0.45359237, 0.0254));
            UnitToFactor.Add(Unit.lb_ft, new UnitFactors(Unit.lb_ft, 0.45359237, 0.3048));

            UnitToFactor.Add(Unit.Kip_in, new UnitFactors(Unit.Kip_in, 453.59237, 0.0254));
            UnitToFactor.Add(Unit.Kip_ft, new UnitFactors(Unit.Kip_ft, 453.59237, 0.3048));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ConvertToProgram(double value, Unit userUnit, int weightPower, int lengthPower, int anglePower)
        {
            // A Unit missing from the table makes the dictionary indexer throw
            // KeyNotFoundException.
            UnitFactors unitFactors = UnitToFactor[userUnit];
            // For example, 1 in KN_cm with weightPower 1 and lengthPower -2 gives 1 × 101.97 ×
            // 0.01^-2 ≈ 1,019,716. An anglePower of 1 turns degrees into radians.
            return value * Math.Pow(unitFactors.Weight, weightPower) * Math.Pow(unitFactors.Length, lengthPower) * Math.Pow(AngleFactor, anglePower);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ConvertToUser(double value, Unit userUnit, int weightPower, int lengthPower, int anglePower)
        {
            UnitFactors unitFactors = UnitToFactor[userUnit];
            // Zero powers give a factor of 1, so a dimensionless value passes through unchanged.
            return value / Math.Pow(unitFactors.Weight, weightPower) / Math.Pow(unitFactors.Length, lengthPower) / Math.Pow(AngleFactor, anglePower);
        }

        /// <summary>
        /// Factor pair for one Unit, read only by the two conversion methods.
        /// </summary>
        private class UnitFactors
        {
            public readonly Unit Unit;
            public readonly double Length;
            public readonly double Weight;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public UnitFactors(Unit unit, double weight, double length)
            {
                this.Unit = unit;
                this.Length = length;
                this.Weight = weight;
            }
        }
    }
}
