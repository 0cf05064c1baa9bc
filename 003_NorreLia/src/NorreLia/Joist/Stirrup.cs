/*
 * Works out stirrup spacing for a joist from its shear values and the bar's cross-section area,
 * and from that spacing derives the stirrup angle, length and weight.
 */
using NorreLia.Civil;
using System;

namespace NorreLia.Joist
{
    /// <summary>
    /// Detaylı Turnike
    /// </summary>
    public class Stirrup
    {
        public Rebar Rebar;
        public readonly Joist Joist;
        public int Number;

        public Stirrup(Joist joist)
        {
            Joist = joist;
        }

        public double Step
        {
            get
            {
                // Step is the smallest of the required spacing, D/2 and 0.2.
                var requiredSpacing = Math.PI * Math.Pow(Rebar.Diameter, 2) / 4 * Number / Math.Max(Joist.Avmin, Joist.Vs / (Joist.Fy * Joist.D));
                var halfDepth = Joist.D / 2;
                var step = Math.Min(requiredSpacing, halfDepth); step = Math.Min(step, 0.2);
                
                // Check() passes only when the required spacing does not limit Step.
                return step;
            }
        }

        public double Angle
        {
            get
            {
                // A larger Hr or a smaller Step makes the angle steeper. With Hr 0.1 and Step 0.2
                // the angle is atan(1) = π/4.
                return Math.Atan(Joist.Hr * 2 / Step);
            }
        }

        public double Length
        {
            get
            {
                // Continuing that example, the length is Joist.Length·√2.
                return Joist.Length / Math.Cos(Angle);
            }
        }

        public double Weight
        {
            get
            {
                return Length * Rebar.WeightUnit;
            }
        }

        public bool Check()
        {
            if (Step >= Math.Min(Joist.D / 2, 0.2)) return true;

            return false;
        }
    }
}
