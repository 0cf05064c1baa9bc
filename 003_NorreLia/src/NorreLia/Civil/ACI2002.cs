/*
 * This class keeps the same order of steps as the other provision classes, but it divides size by
 * 10 instead of rescaling fy, fc and cover. Its floors (30 and 15), RoundOn(5) and the divide by
 * 100 therefore work on that smaller size scale. OverlapLength is the AnchorageLength expression
 * times 1.3. Hook still reads the undivided size and uses the 50 and 1000 steps of the other
 * classes.
 */
using System;
using System.Runtime.CompilerServices;
using NorreLia.Mathematics;

namespace NorreLia.Civil
{
    internal class ACI2002 : ICodesProvisions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AnchorageLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda,
            EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            // Only size is reduced here, so the (cover + ktr) / size term in psi_s compares cover,
            // taken as passed, with the divided size.
            size /= 10;
            double anchorageLength = 0;
            double psi_t = 0;

            // Lightweight concrete multiplies the length by 1.3; every other value leaves the
            // factor at 1.0.
            double psi_lam = lambda == LightWeightConcrete.LightWeight ? 1.3 : 1.0;
            double psi_e = Math.Min(1.7, alpha.ToValue() * beta.ToValue());
            // The 1.8 threshold is tested against the divided size, so an input of 18 or less gets
            // 0.8 and an input of 20 gets 1.0.
            psi_t = size <= 1.8 ? 0.8 : 1.0;

            // psi_s divides the length and is capped at 2.5; with ovSimplified the caller's
            // coefficient is used unchanged.
            double psi_s = ovSimplified ? ovSimplifiedCoef : Math.Min(2.5, (cover + ktr) / size);
            // Worked example: size 20 → 2, fy 4000, fc 250, all factors 1 and psi_s 1 give
            // 4000/(3.5·15.81)·2 ≈ 145, about 1.45 after RoundOn(5) and the divide by 100.
            anchorageLength = Math.Max(30, (fy / (3.5 * Math.Sqrt(fc)) * psi_t * psi_e * psi_lam / psi_s) * size);
            anchorageLength = anchorageLength.RoundOn(5);
            return anchorageLength / 100;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double OverlapLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda, 
            EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            size /= 10;
            double lb = 0;
            double Ld = 0;
            double psi_t = 0;

            double psi_lam = lambda == LightWeightConcrete.LightWeight ? 1.3 : 1.0;
            double psi_e = Math.Min(1.7, alpha.ToValue() * beta.ToValue());
            
            psi_t = size <= 1.8 ? 0.8 : 1.0;

            double psi_s = ovSimplified ? ovSimplifiedCoef : Math.Min(2.5, (cover + ktr) / size);
            lb = Math.Max(30, (fy / (3.5 * Math.Sqrt(fc)) * psi_e * psi_t * psi_lam / psi_s) * size);
            // The 1.3 scale is applied to the floored, unrounded length, and rounding happens only
            // once, afterwards.
            Ld = lb * 1.3;
            Ld = Ld.RoundOn(5);
            return Ld / 100;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete lambda, EpoxyCoated beta, double DecFactor)
        {
            size /= 10;
            double psi_lam = lambda == LightWeightConcrete.LightWeight ? 1.3 : 1.0;
            double anchorageLength = 0;

            anchorageLength = Math.Max(15, 8 * size);
            // DecFactor, the coating value and the lightweight factor all multiply this strength
            // term; for size 20 (→ 2) the floor it must beat is max(15, 16) = 16.
            anchorageLength = Math.Max(anchorageLength, 0.075 * DecFactor * beta.ToValue() * psi_lam * fy / Math.Sqrt(fc) * size);
            anchorageLength = anchorageLength.RoundOn(5);
            return anchorageLength / 100;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Hook(double size)
        {
            // Hook reads size as passed, without the divide by 10, so its result matches Hook in
            // the other classes.
            double rt = 17 * size;
            rt = rt.RoundOn(50);
            return rt / 1000;
        }
    }
}
