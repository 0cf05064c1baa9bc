/*
 * Each method turns a bar size, fy, fc and the enum factors into one length, always in the same
 * order: rescale the inputs, build the modification factors, apply a floor, pass the result
 * through RoundOn, then divide by 1000. OverlapLength repeats the AnchorageLength expression and
 * scales it by 1.3, so any change to one formula needs the same change in the other.
 * HookAnchorageLength has its own floor and strength term, and Hook depends on size alone.
 */
using System.Runtime.CompilerServices;
using NorreLia.Mathematics;
using System;

namespace NorreLia.Civil
{
    internal class ABA : ICodesProvisions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double AnchorageLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda
            , EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            // The inputs are rescaled before any factor is built, because every later step reads
            // the rescaled values, including cover inside psi_s.
            fy /= 10;
            fc /= 10;
            cover *= 10;

            double anchorageLength = 0;
            double psi_t = 0;

            // The location and coating values are multiplied together and capped at 1.7: a Top bar
            // (1.3) with the 1.5 coating gives 1.95, which is cut to 1.7.
            var psi_e = Math.Min(1.7, alpha.ToValue() * beta.ToValue());

            psi_t = size <= 20 ? 1 : 0.8;

            // With ovSimplified, the caller's coefficient is divided by 1.8 and cover and ktr are
            // ignored. Otherwise psi_s is capped at 1.4: cover 3 → 30, ktr 0 and size 20 give
            // 30/36 ≈ 0.83.
            double psi_s = ovSimplified ? ovSimplifiedCoef / 1.8 : Math.Min(1.4, (cover + ktr) / (1.8 * size));
            // Worked example: fy 4000 and fc 250 become 400 and 25; with psi_e 1, psi_t 1 and
            // psi_s 0.83 this gives 400/(2.6·5·0.83)·20 ≈ 738, above the 300 floor, so about 0.74
            // comes back.
            anchorageLength = Math.Max(300, fy * psi_e / (2.6 * Math.Sqrt(fc) * psi_t * psi_s) * size);
            anchorageLength = anchorageLength.RoundOn(50);
            return anchorageLength / 1000;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public double OverlapLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda,
            EpoxyCoated beta,double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified)
        {
            fy /= 10;
            fc /= 10;
            cover *= 10;
            double lb = 0;
            double Ld = 0;
            double psi_t = 0;

            double psi_e = Math.Min(1.7, alpha.ToValue() * beta.ToValue());

            psi_t = size <= 20 ? 1 : 0.8;

            double psi_s = ovSimplified ? ovSimplifiedCoef / 1.8 : Math.Min(1.4, (cover + ktr) / (1.8 * size));
            lb = Math.Max(300, fy * psi_e / (2.6 * Math.Sqrt(fc) * psi_t * psi_s) * size);
            Ld = lb * 1.3;// Iranian concrete code
            Ld = Ld.RoundOn(50);
            return Ld / 1000;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete lambda, EpoxyCoated beta, double DecFactor)
        {
            fy /= 10;
            fc /= 10;
            double anchorageLength = 0;

            // The floor is the larger of 150 and 8·size, so size 20 gives 160 before the DecFactor
            // term is compared.
            anchorageLength = Math.Max(150, 8 * size);
            anchorageLength = Math.Max(anchorageLength, DecFactor * fy * size / (3.9 * Math.Sqrt(fc)));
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
