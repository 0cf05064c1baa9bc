/*
 * Mathematic provides static numeric helpers: trapezoidal integration of a delegate over evenly
 * spaced samples, a rectangle-sum integral of a power of a polynomial, polynomial evaluation, a
 * binned mode, a 2D norm and linear interpolation. Coefficient arrays hold the highest power
 * first, and the delegate receives these same coefficients. TrapezoidalIntegration gets its sample
 * points from ProducePoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;


namespace BuildingModel.Tools
{
    public class Mathematic
    {

        public delegate double function(double[] cof, double x);

        [MethodImpl(MethodImplOptions.NoInlining)] public static double TrapezoidalIntegration(function f, double a, double b, double step, bool abs, double[] cofs)
        {
            ProducePoints(a, b, step, f, out double[] x, out double[] y, cofs);

            for (int i = 0; i < y.Length; i++)
            {
                if (abs && y[i] < 0)
                {
                    y[i] *= -1;
                }
            }

            var area = new double();
            // Interior samples have full weight and the two endpoints have half weight; for f(x)=x
            // on [0,2] with step 1, y = 0, 1, 2 gives 1 + 0/2 + 2/2 = 2.
            for (int i = 1; i < x.Length - 1; i++)
            {
                area += y[i];
            }
            area += y[0] / 2 + y.Last() / 2;
            // The spacing is read from the first two samples, so b - a must be at least one step.
            return area * (x[1] - x[0]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private static void ProducePoints(double a, double b, double step, function f,
                out double[] x, out double[] y, double[] cofs)
        {
            // The step count is truncated, so with a=0, b=1 and step=0.3 there are 3 steps and the
            // last sample is 0.9 rather than 1.
            int numberPoint = (int)((b - a) / step);
            x = new double[numberPoint + 1];
            y = new double[numberPoint + 1];
            for (int j = 0; j <= numberPoint; j++)
            {
                x[j] = a + j * step; y[j] = f(cofs, x[j]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static double PolynomialIntegral(double[] coeffs, double pow, double a, double b, double step)
        {
            var area = 0.0;
            // Only interior points a+step through b-step are summed, each as a rectangle of width
            // step; a=0, b=1, step=0.25 uses x = 0.25, 0.5, 0.75.
            for (var x = a + step; x <= b - step; x += step)
            {
                var y = PolynomialValue(coeffs, x);
                y = Math.Pow(y, pow);
                area += y * step;
            }

            return area;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static double PolynomialValue(double[] coeffs, double x)
        {
            var y = 0.0;
            var j = 0;
            // coeffs[0] multiplies the highest power; {2,3,1} at x=2 gives 2·4 + 3·2 + 1 = 15.
            for (int i = coeffs.Length - 1; i >= 0; i--)
            {
                y += coeffs[j] * Math.Pow(x, i);
                j++;
            }

            return y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static double Mode(List<double> list, double range)
        {
            var max = list.Max();
            var valueCount = new Dictionary<double, int>();
            // Bin centres run range/2, 3·range/2, and so on up to max - range/2, and each counts
            // the values within half a range, so a boundary value counts in both neighbouring
            // bins. For {1, 1.2, 3} with range 1, the counts at 0.5, 1.5 and 2.5 are 1, 2 and 1.
            for (double k = range / 2; k <= max - range / 2; k += range)
            {
                var count = list.Count(l => Math.Abs(l - k) <= range / 2);
                valueCount.Add(k, count);
            }

            // When no centre fits (max below range) the result stays double.MinValue; an empty
            // list makes Max throw.
            var result = double.MinValue;
            if (valueCount.Count > 0)
            {
                var maxCount = valueCount.Values.Max();
                foreach (var item in valueCount)
                {
                    // When counts tie, the largest centre wins.
                    if (item.Value == maxCount)
                    {
                        result = Math.Max(result, item.Key);
                    }
                }
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static double Norm2(double a, double b)
        {
            return Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public static double Interpolation(double p, double p1, double p2, double q1, double q2)
        {
            // The formula is linear through (p1,q1) and (p2,q2), so p=1.5 with (1,10) and (2,20)
            // gives 15; p1 must differ from p2.
            var q = ((q2 - q1) / (p2 - p1)) * (p - p1) + q1;
            return q;
        }

    }

}
