/*
 * The steps are the same as in ACI2005, with two differences. Lightweight concrete uses 0.75,
 * placed in the denominator next to √fc. The strength coefficient is 1.1 in the denominator
 * instead of 9/10. OverlapLength is the same expression times 1.3. The hook term uses a 0.24
 * coefficient with psi_lam dividing.
 */
using System;
using System.Runtime.CompilerServices;
using NorreLia.Mathematics;

namespace NorreLia.Civil
{
    internal class ACI2008 : ICodesProvisions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AnchorageLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda, 
            EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            fy /= 10;
            fc /= 10;
            cover *= 10;

            double anchorageLength = 0;
            double psi_t = 0;

            // Because 0.75 divides the strength term, lightweight concrete lengthens the bar by
            // 1/0.75 ≈ 1.33.
            var psi_lam = lambda == LightWeightConcrete.LightWeight ? 0.75 : 1.0;
            var psi_e = Math.Min(1.7, alpha.ToValue() * beta.ToValue());
            psi_t = size >= 22 ? 1 : 0.8;
            double psi_s = ovSimplified ? ovSimplifiedCoef : Math.Min(2.5, (cover + ktr) / size);

            // Worked example: fy 400, fc 25, size 20 (psi_t 0.8), psi_lam 1, psi_e 1 and psi_s 2
            // give 400/(1.1·5)·0.8/2·20 ≈ 582.
            anchorageLength = Math.Max(300, fy / (1.1 * psi_lam * Math.Sqrt(fc)) * psi_t * psi_e / psi_s * size);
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

            var psi_lam = lambda == LightWeightConcrete.LightWeight ? 0.75 : 1.0;
            var psi_e = Math.Min(1.7, alpha.ToValue() * beta.ToValue());

            psi_t = size >= 22 ? 1 : 0.8;

            double psi_s = ovSimplified ? ovSimplifiedCoef : Math.Min(2.5, (cover + ktr) / size);
            lb = Math.Max(300, fy / (1.1 * psi_lam * Math.Sqrt(fc)) * psi_t * psi_e / psi_s * size);
            // The 1.3 scale is applied before rounding, not to the rounded straight length.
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
            double psi_lam = lambda == LightWeightConcrete.LightWeight ? 0.75 : 1.0;

            anchorageLength = Math.Max(150, 8 * size);
            // Example: size 20, fy 400, fc 25, DecFactor 1 and UnCoated give 0.24·400/5·20 = 384,
            // which beats max(150, 160).
            anchorageLength = Math.Max(anchorageLength, DecFactor * beta.ToValue() * 0.24 * fy / (psi_lam * Math.Sqrt(fc)) * size);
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
