/*
 * Computes anchorage, lap and hooked anchorage lengths from bar location, lightweight and epoxy
 * factors, plus a fixed hook extension. AnchorageLength and OverlapLength share one basic-length
 * calculation, with ovSimplified choosing between a simplified branch and a cover-based branch;
 * the lap value is 1.3 times the basic one. The two HookAnchorageLength overloads differ in
 * whether the modification factor is passed in or derived from spacing and Ahs. Each result passes
 * through RoundOn(50) and is divided by 1000.
 */
using System;
using NorreLia.Mathematics;

namespace NorreLia.Civil
{
    internal class Subject9_99 : ICodesProvisions
    {
        public double AnchorageLength(double size, double fy, double fc, ReinforcementLocation barLocationFactor,
            LightWeightConcrete concreteFactor, EpoxyCoated epoxyFactor, double cover, double ktr, double ovSimplifiedCoef,
            bool ovSimplified)
        {
            // yieldStrengthFactor is read from fy before fy is divided by 10, so the 5000
            // threshold applies to the unscaled input: 4000 gives 1 and 5000 gives 1.15.
            double yieldStrengthFactor = fy < 5000 ? 1 : 1.15;
            fy /= 10;
            fc /= 10;
            cover *= 10;
            // Here lf divides the strength term, so Coarse concrete with 0.75 lengthens the result
            // by about a third.
            double leBasic = 0, eta2 = 0, lf = concreteFactor == LightWeightConcrete.Coarse ? 0.75 : 1;
            double Alpha = Math.Min(1.7, barLocationFactor.ToValue() * epoxyFactor.ToValue());
            eta2 = size >= 20 ? 1 : 0.8;

            if (ovSimplified)
            {
                // The simplified branch leaves out eta2 and the cover term and instead uses
                // divisor 1.7 for size 20 and up and 2.1 below.
                if (size >= 20)
                    leBasic = Math.Max(300, (fy / (1.7 * lf * Math.Sqrt(fc))) *
                        Alpha * yieldStrengthFactor * size);
                else
                    leBasic = Math.Max(300, (fy / (2.1 * lf * Math.Sqrt(fc))) *
                        Alpha * yieldStrengthFactor * size);
            }
            else
            {
                double c = Math.Min(2.5, (cover + ktr) / size);
                leBasic = Math.Max(300, (fy / (1.1 * lf * Math.Sqrt(fc))) *
                    Alpha * eta2 * yieldStrengthFactor / c * size);
            }
            leBasic = leBasic.RoundOn(50);
            return leBasic / 1000;
        }
        public double OverlapLength(double size, double fy, double fc, ReinforcementLocation barLocationFactor,
            LightWeightConcrete concreteFactor, EpoxyCoated epoxyFactor, double cover, double ktr, double ovSimplifiedCoef,
            bool ovSimplified)
        {
            double lb = 0;
            double yieldStrengthFactor = fy < 5000 ? 1 : 1.15;
            fy /= 10;
            fc /= 10;
            cover *= 10;
            double leBasic = 0, eta2 = 0, lf = concreteFactor == LightWeightConcrete.Coarse ? 0.75 : 1;
            double Alpha = Math.Min(1.7, barLocationFactor.ToValue() * epoxyFactor.ToValue());
            eta2 = size >= 20 ? 1 : 0.8;

            if (ovSimplified)
            {
                if (size >= 20)
                    leBasic = Math.Max(300, (fy / (1.7 * lf * Math.Sqrt(fc))) *
                        Alpha * yieldStrengthFactor * size);
                else
                    leBasic = Math.Max(300, (fy / (2.1 * lf * Math.Sqrt(fc))) *
                        Alpha * yieldStrengthFactor * size);
            }
            else
            {
                double c = Math.Min(2.5, (cover + ktr) / size);
                leBasic = Math.Max(300, (fy / (1.1 * lf * Math.Sqrt(fc))) *
                   Alpha * eta2 * yieldStrengthFactor / c * size);
            }
            // Lap is 1.3 times the basic length after its 300 floor, so the minimum before RoundOn
            // is 390.
            lb = leBasic * 1.3;
            lb = lb.RoundOn(50);
            return lb / 1000;
        }
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete concreteFactor, EpoxyCoated epoxyFactor,
            double modificationFactor)
        {
            fy /= 10;
            fc /= 10;
            // c rises linearly below fc 42 and reaches 1 there: fc 21 gives 21/105 + 0.6 = 0.8 and
            // fc 42 gives 1.0, so the two cases meet.
            double c = fc < 42 ? fc / 105 + 0.6 : 1,
                lf = concreteFactor == LightWeightConcrete.Coarse ? 0.75 : 1;
            double anchorageLength = 0;
            anchorageLength = Math.Max(150, 8 * size);
            anchorageLength = Math.Max(anchorageLength, 0.043 * epoxyFactor.ToValue() * modificationFactor * c
                * fy / (lf * Math.Sqrt(fc)) * Math.Pow(size, (1.5)));
            anchorageLength = anchorageLength.RoundOn(50);
            return anchorageLength / 1000;
        }
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete concreteFactor, EpoxyCoated epoxyFactor,
            double s, double Ahs)
        {
            fy /= 10;
            fc /= 10;
            s *= 10;
            double c = fc < 42 ? fc / 105 + 0.6 : 1, bFactor = 1.25,
                lf = concreteFactor == LightWeightConcrete.Coarse ? 0.75 : 1;
            double k = 1.6;
            // k stays 1.6 for sizes above 34; for size 34 or less it drops to 1 when spacing
            // reaches six diameters or Ahs is under 22, e.g. size 20 with s 15 (150 after scaling)
            // is at least 120, giving k 1.
            if (size <= 34)
            {
                if (s >= 6 * size || Ahs < 22)
                    k = 1;
            }
            double anchorageLength = 0;
            anchorageLength = Math.Max(150, 8 * size);
            anchorageLength = Math.Max(anchorageLength, 0.043 * epoxyFactor.ToValue() * k * c * bFactor
                * fy / (lf * Math.Sqrt(fc)) * Math.Pow(size, (1.5)));
            anchorageLength = anchorageLength.RoundOn(50);
            return anchorageLength / 1000;
        }
        public double Hook(double size)
        {
            double Hook = 17 * size;
            Hook = Hook.RoundOn(50);
            return Hook / 1000;
        }
    }
}
