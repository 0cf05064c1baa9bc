/*
 * Computes anchorage, lap and hooked anchorage lengths from bar location, lightweight and epoxy
 * factors, plus a fixed hook extension of 17 diameters. AnchorageLength and OverlapLength repeat
 * the same basic-length formula, and the lap result is 1.3 times that value. Each result passes
 * through RoundOn(50) and is divided by 1000.
 */
using System;
using NorreLia.Mathematics;

namespace NorreLia.Civil
{
    internal class Subject9 : ICodesProvisions
    {
        public double AnchorageLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda,
            EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            fy /= 10;
            fc /= 10;
            cover *= 10;
            // lf multiplies the length, so Coarse concrete raises the strength term by 30%.
            double lbBasic = 0, eta2 = 0, lf = lambda == LightWeightConcrete.Coarse ? 1.3 : 1;
            double c1 = Math.Min(1.7, alpha.ToValue() * beta.ToValue());
            eta2 = size <= 20 ? 0.8 : 1;
            // c is either the caller's simplified coefficient or (cover + ktr)/size capped at 2.5:
            // size 20 with cover 4 (40 after scaling) and ktr 0 gives 2.
            double c = ovSimplified ? ovSimplifiedCoef : Math.Min(2.5, (cover + ktr) / size);
            lbBasic = Math.Max(300, (fy / (1.1 * Math.Sqrt(fc))) * c1 * eta2 * lf / c * size);
            lbBasic = lbBasic.RoundOn(50);
            return lbBasic / 1000;
        }
        public double OverlapLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda,
            EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            double lb = 0;
            fy /= 10;
            fc /= 10;
            cover *= 10;
            double lbBasic = 0, lf = lambda == LightWeightConcrete.Coarse ? 1.3 : 1;
            double c1 = Math.Min(1.7, alpha.ToValue() * beta.ToValue()), eta2 = 0;
            eta2 = size <= 20 ? 0.8 : 1;
            double c = ovSimplified ? ovSimplifiedCoef : Math.Min(2.5, (cover + ktr) / size);
            lbBasic = Math.Max(300, (fy / (1.1 * Math.Sqrt(fc))) * c1 * eta2 * lf / c * size);
            // The 1.3 factor is applied after the 300 floor, so the lap length before RoundOn is
            // at least 390.
            lb = lbBasic * 1.3;
            lb = lb.RoundOn(50);
            return lb / 1000;
        }
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete lambda, EpoxyCoated beta,
            double DecFactor)
        {
            fy /= 10;
            fc /= 10;
            double lbHook = 0, lf = lambda == LightWeightConcrete.Coarse ? 1.3 : 1;
            // Hooked length is the largest of 150, eight diameters and the strength term.
            lbHook = Math.Max(150, 8 * size);
            lbHook = Math.Max(lbHook, 0.25 * DecFactor * beta.ToValue() *
                lf * (fy / Math.Sqrt(fc)) * size);
            lbHook = lbHook.RoundOn(50);
            return lbHook / 1000;
        }
        public double Hook(double size)
        {
            double Hr1 = 17 * size;
            Hr1 = Hr1.RoundOn(50);
            return Hr1 / 1000;
        }
    }
}
