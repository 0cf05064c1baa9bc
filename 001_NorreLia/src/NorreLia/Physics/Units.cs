/*
 * Converts numbers between selectable force and length units and an internal base in which Kgf_m
 * has both scales equal to one, with angles held in radians. A static table maps each Unit to a
 * weight factor and a length factor. A quantity's dimension is given by its weight, length and
 * angle powers: each factor is raised to its power and multiplied in by ToProgram or divided out
 * by ToUser. Overloads without a unit read the shared, writable DefaultUserUnit at call time, and
 * ToCustomProgram chains both directions to go from one unit to another.
 */
using System;
using System.Collections.Generic;
using NorreLia.Data;

namespace NorreLia.Physics
{
    public static class Units
    {
        /// <summary>
        /// Shared and writable: every overload that takes no unit uses whatever value this holds at
        /// the moment it is called.
        /// </summary>
        public static Unit DefaultUserUnit;
        private static Dictionary<Unit, UnitScale> dictionary;

        static Units()
        {
            DefaultUserUnit = Unit.Kgf_m;
            dictionary = new Dictionary<Unit, UnitScale>();

            // Weight factors are relative to kgf (1) and length factors relative to metres (1).
            // Looking up a Unit that is not added here makes the dictionary indexer throw.
            dictionary.Add(Unit.N_mm, new UnitScale(Unit.N_mm, 0.10197161921815055, 1e-3));
            dictionary.Add(Unit.N_cm, new UnitScale(Unit.N_cm, 0.10197161921815055, 1e-2));
            dictionary.Add(Unit.N_m,  new UnitScale(Unit.N_m,  0.10197161921815055, 1e-0));
            dictionary.Add(Unit.KN_mm, new UnitScale(Unit.KN_mm, 101.97161921815055, 1e-3));
            dictionary.Add(Unit.KN_cm, new UnitScale(Unit.KN_cm, 101.97161921815055, 1e-2));
            dictionary.Add(Unit.KN_m,  new UnitScale(Unit.KN_m,  101.97161921815055, 1e-0));
            dictionary.Add(Unit.Kgf_mm, new UnitScale(Unit.Kgf_mm, 1e-0, 1e-3));
            dictionary.Add(Unit.Kgf_cm, new UnitScale(Unit.Kgf_cm, 1e-0, 1e-2));
            dictionary.Add(Unit.Kgf_m,  new UnitScale(Unit.Kgf_m,  1e-0, 1e-0));
            dictionary.Add(Unit.Ton_mm, new UnitScale(Unit.Ton_mm, 1000, 1e-3));
            dictionary.Add(Unit.Ton_cm, new UnitScale(Unit.Ton_cm, 1000, 1e-2));
            dictionary.Add(Unit.Ton_m,  new UnitScale(Unit.Ton_m,  1000, 1e-0));
            dictionary.Add(Unit.lb_in,  new UnitScale(Unit.lb_in,  0.45359237, 0.0254));
            dictionary.Add(Unit.lb_ft,  new UnitScale(Unit.lb_ft,  0.45359237, 0.3048));
            dictionary.Add(Unit.Kip_in, new UnitScale(Unit.Kip_in, 453.59237, 0.0254));
            dictionary.Add(Unit.Kip_ft, new UnitScale(Unit.Kip_ft, 453.59237, 0.3048));
        }

        private static double DegreeToRadian
        {
            get
            {
                return 0.017453292519943295;
            }
        }

        public static double ToProgram(this IConvertible source, Unit userUnit, double weightPower, double lengthPower, double anglePower)
        {
            var unit = dictionary[userUnit];
            // Example: a stress of 1 in N_mm with weightPower 1 and lengthPower -2 gives 1 *
            // 0.10197 * (1e-3)^-2, about 101971.6 in kgf per square metre. With anglePower 1, 90
            // degrees becomes about 1.5708.
            var number = source.ToDouble() * Math.Pow(unit.WeightScale, weightPower)
                                           * Math.Pow(unit.LengthScale, lengthPower)
                                           * Math.Pow(DegreeToRadian, anglePower);
            return number;
        }

        public static double ToProgram(this IConvertible source, double weightPower, double lengthPower, double anglePower)
        {
            return source.ToProgram(DefaultUserUnit, weightPower, lengthPower, anglePower);
        }

        /// <summary>
        /// Angle power defaults to zero, so Math.Pow of the degree factor is 1 and angles are left
        /// alone.
        /// </summary>
        public static double ToProgram(this IConvertible source, double weightPower, double lengthPower)
        {
            return source.ToProgram(DefaultUserUnit, weightPower, lengthPower, 0);
        }

        public static double ToUser(this IConvertible source, Unit userUnit, double weightPower, double lengthPower, double anglePower)
        {
            var unit = dictionary[userUnit];
            // Exact inverse of ToProgram for the same unit and powers, so a round trip returns the
            // input up to rounding.
            var number = source.ToDouble() / Math.Pow(unit.WeightScale, weightPower)
                                           / Math.Pow(unit.LengthScale, lengthPower)
                                           / Math.Pow(DegreeToRadian, anglePower);
            return number;
        }

        public static double ToUser(this IConvertible source, double weightPower, double lengthPower, double anglePower)
        {
            return source.ToUser(DefaultUserUnit, weightPower, lengthPower, anglePower);
        }

        public static double ToUser(this IConvertible source, double weightPower, double lengthPower)
        {
            return source.ToUser(DefaultUserUnit, weightPower, lengthPower, 0);
        }

        public static double ToCustomProgram(this IConvertible source, Unit programUnit, Unit userUnit, double weightPower, double lengthPower, double anglePower)
        {
            // Example: 1 in Ton_m with powers 1, 1, 0 becomes 1000 in the base, and dividing by
            // 101.9716 gives about 9.80665 in KN_m.
            var programValue = source.ToProgram(userUnit, weightPower, lengthPower, anglePower);
            var customValue = programValue.ToUser(programUnit, weightPower, lengthPower, anglePower);
            return customValue;
        }

        private class UnitScale
        {
            public readonly Unit UnitKind;

            public readonly double LengthScale;
            public readonly double WeightScale;

            /// <summary>
            /// Arguments come weight first, then length, which is the reverse of the order the
            /// fields are declared in.
            /// </summary>
            public UnitScale(Unit unit, double weightRatio, double lengthRatio)
            {
                WeightScale = weightRatio;
                LengthScale = lengthRatio;
                UnitKind = unit;
            }
        }
    }
}
