/*
 * Computes straight anchorage, lap and hooked anchorage lengths for reinforcing bars from
 * bond-condition parameters, plus a fixed hook extension. Each public length method gets a base
 * length from calculateDesignAnchorageLength and applies its own cover factor, multiplier and
 * minimum. Each result then passes through RoundOn(50) and is divided by 1000. The overloads that
 * take location, lightweight and epoxy factors throw NotSupportedException, so callers must use
 * the BondCondition overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLia.Mathematics;

namespace NorreLia.Civil
{
    internal class Eurocode : ICodesProvisions
    {
        public double AnchorageLength(double size, double fy, double fc, ReinforcementLocation alpha,
            LightWeightConcrete lambda, EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef,
            bool ovSimplified) => throw new NotSupportedException();
        public double AnchorageLength(double size, double fy, double fc, BondCondition eta1, double alphaCT, double cover,
            double gammaC, double gammaS)
        {
            cover *= 10;
            double lb = calculateDesignAnchorageLength(size, fy, fc, eta1, alphaCT, gammaC, gammaS);
            // alpha_1 falls by 0.15 for each diameter of scaled cover beyond one diameter and is
            // clamped to [0.7, 1]: size 20 with cover 4 (40 after scaling) gives 0.85, while cover
            // 8 gives 0.55, which is raised to 0.7.
            double alpha_1 = Math.Min(1 - 0.15 * (cover - size) / size, 1);
            alpha_1 = Math.Max(alpha_1, 0.7);
            double lbNetto = alpha_1 * lb;
            // The floor is the largest of 0.3·lb, ten diameters and 100.
            double lbMin = new List<double> { 0.3 * lb, 10 * size, 100 }.Max();
            lbNetto = Math.Max(lbNetto, lbMin);
            lbNetto = lbNetto.RoundOn(50);
            return lbNetto / 1000;
        }
        public double OverlapLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda,
            EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified) => throw new NotSupportedException();
        public double OverlapLength(double size, double fy, double fc, BondCondition eta1, double alphaCT, double cover, double gammaC,
            double gammaS)
        {
            cover *= 10;
            double lb = calculateDesignAnchorageLength(size, fy, fc, eta1, alphaCT, gammaC, gammaS);
            double alpha_1 = Math.Min(1 - 0.15 * (cover - size) / size, 1);
            alpha_1 = Math.Max(alpha_1, 0.7);
            // Lap length is 1.5 times the anchorage value, and its floor uses 15 diameters and 200
            // instead of 10 and 100.
            double alphaRatio = 1.5;
            double lbNetto = alpha_1 * alphaRatio * lb;
            double lbMin = new List<double> { 0.3 * alphaRatio * lb, 15 * size, 200 }.Max();
            lbNetto = Math.Max(lbNetto, lbMin);
            lbNetto = lbNetto.RoundOn(50);
            return lbNetto / 1000;
        }
        public double HookAnchorageLength(double size, double fy, double fc, double shapeFactor, BondCondition eta1, double alphaCT,
            double cover, double gammaC, double gammaS)
        {
            cover *= 10;
            double lb = calculateDesignAnchorageLength(size, fy, fc, eta1, alphaCT, gammaC, gammaS);
            // Hooked length is just shapeFactor times lb, with no cover factor or floor.
            double lbNetto = shapeFactor * lb;
            lbNetto = lbNetto.RoundOn(50);
            return lbNetto / 1000;
        }
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete lambda, EpoxyCoated beta,
            double decreasingFactor) => throw new NotSupportedException();
        public double Hook(double size)
        {
            double Hook = 17 * size;
            Hook = Hook.RoundOn(50);
            return Hook / 1000;
        }
        private double calculateDesignAnchorageLength(double size, double fy, double fc, BondCondition eta1, double alphaCT, double gammaC,
            double gammaS)
        {
            fy /= 10;
            fc /= 10;
            // eta_2 is 1 up to size 32, then (132 - size)/100, so size 40 gives 0.92.
            double eta_2 = size <= 32 ? 1 : (132 - size) / 100;
            // fc 30 takes the power branch: 0.3·30^(2/3) ≈ 2.90, so fctk ≈ 2.03 after the 0.7
            // factor.
            double fctkExp = fc <= 50 ? 0.3 * Math.Pow(fc, (2d / 3)) : 2.12 * Math.Log(1 + (fc + 8) / 10);
            double fctk = 0.7 * fctkExp;
            double fctd = alphaCT * fctk / gammaC;
            double fbd = 2.25 * eta1.ToValue() * eta_2 * fctd;
            double lb = size * fy / (4 * gammaS * fbd);
            return lb;
        }
    }
}
