/*
 * The straight and overlap lengths use ACI2008's rescaling and add psi_rs, which is read from fy
 * before fy is divided. When ovSimplified is set, they switch to fixed 1.7 or 2.1 divisors chosen
 * by size and ignore cover, ktr, psi_t and ovSimplifiedCoef. There are two HookAnchorageLength
 * overloads: one takes a caller modificationFactor, the other derives psi_o from s and Ahs and
 * fixes psi_rs at 1.25. Both overloads scale with size^1.5 and take psi_r from the rescaled fc.
 */
using System;
using System.Runtime.CompilerServices;
using NorreLia.Mathematics;

namespace NorreLia.Civil
{
    internal class ACI2019 : ICodesProvisions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AnchorageLength(double size, double fy, double fc, ReinforcementLocation barLocationFactor, LightWeightConcrete concreteFactor, EpoxyCoated epoxyFactor,
            double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            // This must run before fy is divided: an input of 6000 gives 1.15 here, but after the
            // divide it would read as 600 and give 1.
            var psi_rs = fy < 5000 ? 1 : 1.15;
            fy /= 10;
            fc /= 10;
            cover *= 10;

            double anchorageLength = 0;
            double psi_t = 0;

            var psi_c = concreteFactor == LightWeightConcrete.LightWeight ? 0.75 : 1.0;
            var psi_e = Math.Min(1.7, barLocationFactor.ToValue() * epoxyFactor.ToValue());

            // The threshold here is 20, not 22: size 20 takes 1 and size 16 takes 0.8.
            psi_t = size >= 20 ? 1 : 0.8;
            if (ovSimplified)
            {
                // Example for the simplified path: fy 400, fc 25, size 20 and all factors 1 give
                // 400/(1.7·5)·20 ≈ 941.
                if (size >= 20)
                    anchorageLength = Math.Max(300, fy / (1.7 * psi_c * Math.Sqrt(fc)) * psi_e * psi_rs * size);
                else
                    anchorageLength = Math.Max(300, fy / (2.1 * psi_c * Math.Sqrt(fc)) * psi_e * psi_rs * size);
            }
            else
            {
                // On the detailed path, psi_s (capped at 2.5) divides the length and psi_t
                // multiplies it.
                double psi_s = Math.Min(2.5, (cover + ktr) / size);
                anchorageLength = Math.Max(300, fy / (1.1 * psi_c * Math.Sqrt(fc)) * psi_e * psi_t * psi_rs / psi_s * size);
            }

            anchorageLength = anchorageLength.RoundOn(50);
            return anchorageLength / 1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double OverlapLength(double size, double fy, double fc, ReinforcementLocation barLocationFactor, LightWeightConcrete concreteFactor, EpoxyCoated epoxyFactor,
            double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            double lb = 0;
            double Ld = 0;
            // As in AnchorageLength, psi_rs comes from the input fy, so this line has to stay
            // above the divide.
            var psi_rs = fy < 5000 ? 1 : 1.15;

            fy /= 10;
            fc /= 10;
            cover *= 10;

            double psi_t = 0;

            var psi_c = concreteFactor == LightWeightConcrete.LightWeight ? 0.75 : 1.0;
            var psi_e = Math.Min(1.7, barLocationFactor.ToValue() * epoxyFactor.ToValue());

            psi_t = size >= 20 ? 1 : 0.8;
            if (ovSimplified)
            {
                if (size >= 20)
                    lb = Math.Max(300, fy / (1.7 * psi_c * Math.Sqrt(fc)) * psi_e * psi_rs * size);
                else
                    lb = Math.Max(300, fy / (2.1 * psi_c * Math.Sqrt(fc)) * psi_e * psi_rs * size);
            }
            else
            {
                double psi_s = Math.Min(2.5, (cover + ktr) / size);
                lb = Math.Max(300, fy / (1.1 * psi_c * Math.Sqrt(fc)) * psi_e * psi_t * psi_rs / psi_s * size);
            }
            // The 1.3 scale is applied to lb before rounding.
            Ld = 1.3 * lb;
            Ld = Ld.RoundOn(50);
            return Ld / 1000;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete concreteFactor, 
            EpoxyCoated epoxyFactor, double modificationFactor)
        {
            fy /= 10;
            fc /= 10;
            // Example: fc 250 → 25 gives 25/105 + 0.6 ≈ 0.84. Both branches give 1.0 at fc 42, so
            // psi_r is continuous across the threshold.
            var psi_r = fc < 42 ? fc / 105d + 0.6 : 1d;
            double anchorageLength = 0;
            double psi_c = concreteFactor == LightWeightConcrete.LightWeight ? 0.75 : 1.0;
            anchorageLength = Math.Max(150, 8 * size);
            // Example: size 20 gives 20^1.5 ≈ 89.4; with fy 400, fc 25, psi_r 0.84 and other
            // factors 1, the term is 0.043·0.84·400/5·89.4 ≈ 258.
            anchorageLength = Math.Max(anchorageLength, 0.043 * epoxyFactor.ToValue() * modificationFactor 
                * psi_r * fy / (psi_c * Math.Sqrt(fc)) * Math.Pow(size, 1.5));
            anchorageLength = anchorageLength.RoundOn(50);
            return anchorageLength / 1000;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete concreteFactor, 
            EpoxyCoated epoxyFactor, double s, double Ahs)
        {
            fy /= 10;
            fc /= 10;
            // s is scaled up before the 6·size spacing test below.
            s *= 10;
            var psi_r = fc < 42 ? fc / 105d + 0.6 : 1d;
            var psi_rs = 1.25;

            double psi_c = concreteFactor == LightWeightConcrete.LightWeight ? 0.75 : 1.0;

            // Example: size 20 with s 15 → 150 ≥ 120 gives 1.0, while size 36 always keeps 1.6.
            var psi_o = 1.6;
            if (size <= 34)
            {
                if (s >= 6 * size || Ahs < 22)
                    psi_o = 1.0;
            }

            double anchorageLength = 0;

            anchorageLength = Math.Max(150, 8 * size);
            // In this overload psi_o takes the place of the caller's modificationFactor, and
            // psi_rs is fixed at 1.25.
            anchorageLength = Math.Max(anchorageLength, 0.043 * epoxyFactor.ToValue() * psi_o * psi_r * psi_rs * fy / (psi_c * Math.Sqrt(fc)) * Math.Pow(size, 1.5));
            anchorageLength = anchorageLength.RoundOn(50);

            return anchorageLength / 1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Hook(double size)
        {
            // For size 20 this gives 340 before RoundOn(50) and the divide by 1000.
            double rt = 17 * size;
            rt = rt.RoundOn(50);
            return rt / 1000;
        }

    }
}
