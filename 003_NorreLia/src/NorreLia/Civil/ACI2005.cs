/*
 * These methods use the ABA steps: fy and fc divided by 10, cover multiplied by 10, a floor of 300
 * or 150, RoundOn(50) and a divide by 1000. They differ in adding psi_lam, capping psi_s at 2.5
 * without a 1.8 divisor, and using a 9/10 coefficient. OverlapLength is the same expression times
 * 1.3. HookAnchorageLength multiplies its strength term by the coating value and psi_lam.
 */
using System;
using System.Runtime.CompilerServices;
using NorreLia.Mathematics;

namespace NorreLia.Civil
{
    internal class ACI2005 : ICodesProvisions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AnchorageLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda,
            EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            fy /= 10;
            fc /= 10;
            // Cover is scaled up but size is not, so (cover + ktr) / size below compares the
            // scaled cover with the raw size.
            cover *= 10;

            double anchorageLength = 0;
            double psi_t = 0;

            var psi_lam = lambda == LightWeightConcrete.LightWeight ? 1.3 : 1.0;
            var psi_e = Math.Min(1.7, alpha.ToValue() * beta.ToValue());

            // Sizes of 22 and above take 1; anything smaller, including 20, takes 0.8, which
            // multiplies the length.
            psi_t = size >= 22 ? 1 : 0.8;

            // Example: cover 4 → 40, ktr 0 and size 20 give psi_s 2.0, the same as the 2.5 cap
            // would allow here; with ovSimplified the coefficient is taken as passed.
            double psi_s = ovSimplified ? ovSimplifiedCoef : Math.Min(2.5, (cover + ktr) / size);
            // Worked example: fy 400, fc 25, size 20 (psi_t 0.8), other factors 1 and psi_s 2 give
            // 9·400/(10·5)·0.8/2·20 = 576, above the 300 floor.
            anchorageLength = Math.Max(300, 9 * fy / (10 * Math.Sqrt(fc)) * psi_t * psi_e * psi_lam / psi_s * size);
            anchorageLength = anchorageLength.RoundOn(50);
            return anchorageLength / 1000;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public double OverlapLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda,
            EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            fy /= 10;
            fc /= 10;
            cover *= 10;
            double lb = 0;
            double Ld = 0;
            double psi_t = 0;

            var psi_lam = lambda == LightWeightConcrete.LightWeight ? 1.3 : 1.0;
            var psi_e = Math.Min(1.7, alpha.ToValue() * beta.ToValue());
            psi_t = size >= 22 ? 1 : 0.8;

            double psi_s = ovSimplified ? ovSimplifiedCoef : Math.Min(2.5, (cover + ktr) / size);
            lb = Math.Max(300, 9 * fy / (10 * Math.Sqrt(fc)) * psi_e * psi_t * psi_lam / psi_s * size);
            // The 1.3 scale acts on the floored length, and rounding comes only after it.
            Ld = lb * 1.3;
            Ld = Ld.RoundOn(50);
            return Ld / 1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete lambda, EpoxyCoated beta, double DecFactor)
        {
            fy /= 10;
            fc /= 10;
            double anchorageLength = 0;
            double psi_lam = lambda == LightWeightConcrete.LightWeight ? 1.3 : 1.0;

            anchorageLength = Math.Max(150, 8 * size);
            // A lightweight psi_lam of 1.3 multiplies the strength term; the result is kept only
            // if it beats max(150, 8·size).
            anchorageLength = Math.Max(anchorageLength, DecFactor * beta.ToValue() * psi_lam * fy / (4 * Math.Sqrt(fc)) * size);
            anchorageLength = anchorageLength.RoundOn(50);
            return anchorageLength / 1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Hook(double size)
        {
            // For size 20 this gives 340 before rounding and the divide by 1000.
            double rt = 17 * size;
            rt = rt.RoundOn(50);
            return rt / 1000;
        }
    }
}
