/*
 * Stores (P, M) points, each tagged with a degree, and rates a load pair (pu, mu) against the
 * curve of one degree. GetCurve collects one degree's points sorted by P. DC closes that curve
 * with two zero-M end points, intersects the line through the origin and the load with each
 * segment, and returns the largest ratio of the load's Tools.Mathematic.Norm2 value to the
 * crossing point's length.
 */
using System.Collections.Generic;
using System.Linq;

namespace BuildingModel.Calculation
{
    public class InteractionSurface
    {
        private struct InteractionPoint // each point have degree and p and M
        {
            public double P;
            public double M;
            public double Degree;
        }

        private List<InteractionPoint> _interactionPoints;
        public SortedList<double, double> GetCurve(double degree)
        {
            var result = new SortedList<double, double>();
            foreach (var item in _interactionPoints)
            {
                if (item.Degree == degree)
                    result.Add(item.P, item.M);
            }

            return result;
        }

        /// <summary>
        /// A repeated P at the same degree replaces the stored point and keeps the smaller of the
        /// two M values, so no two points share P and degree, and GetCurve's SortedList.Add never
        /// meets a duplicate key.
        /// </summary>
        public void AddPoint(double p, double m, double degree)
        {
            for (int i = 0; i < _interactionPoints.Count; i++)
            {
                if (p == _interactionPoints[i].P && degree == _interactionPoints[i].Degree)
                {
                    _interactionPoints[i] = new InteractionPoint() { P = p, M = System.Math.Min(_interactionPoints[i].M, m), Degree = degree };
                    return;
                }
            }

            _interactionPoints.Add(new InteractionPoint() { P = p, M = m, Degree = degree });
        }

        /// <summary>
        /// Needs at least one stored point at this degree, because Max on an empty key list throws;
        /// returns -10000 if no segment gives an accepted crossing.
        /// </summary>
        public double DC(double pu, double mu, double degree)
        {

            var curve = GetCurve(degree);

            // Adds M = 0 points 10 above the highest and 10 below the lowest P. Keys.Max and
            // Keys.Min then include them, so with a top P of 500, a load with mu = 0 and pu = 255
            // gives 255 / 510 = 0.5.
            curve.Add(curve.Keys.Max() + 10, 0);
            curve.Add(curve.Keys.Min() - 10, 0);
            var result = -10000.0;
            var norm2_Src = Tools.Mathematic.Norm2(pu, mu);
            double a, b, px, mx;
            for (int i = 0; i < curve.Count() - 1; i++)
            {
                a = curve.Values[i];
                b = curve.Values[i + 1];
                px = curve.Keys[i];
                mx = curve.Keys[i + 1];
                if (a < 0 || b < 0)
                    continue;

                if (mu == 0)
                {
                    if (pu >= 0)
                        result = System.Math.Max(result, System.Math.Abs(pu / curve.Keys.Max()));

                    else
                        result = System.Math.Max(result, System.Math.Abs(pu / curve.Keys.Min()));

                    continue;
                }

                if (a == b)
                {
                    var r = a;
                    var q = pu / mu * r;
                    if (q >= System.Math.Min(px, mx) - 100 && q <= System.Math.Max(px, mx) + 100)
                        result = System.Math.Max(result, norm2_Src / System.Math.Sqrt(System.Math.Pow(r, 2) + System.Math.Pow(q, 2)));

                    continue;
                }

                // x is the M and y the P where the segment from (M a, P px) to (M b, P mx) meets P
                // = pu / mu * M; the wide tolerances below still accept crossings just outside the
                // segment.
                var x = (px - (mx - px) / (b - a) * a) / (pu / mu - (mx - px) / (b - a));
                var y = pu / mu * x;
                if (y >= System.Math.Min(px, mx) - 1000 && y <= System.Math.Max(px, mx) + 1000 && x >= System.Math.Min(a, b) - 100000 && x <= System.Math.Max(a, b) + 100000)
                {
                    result = System.Math.Max(result, norm2_Src / System.Math.Sqrt(System.Math.Pow(x, 2) + System.Math.Pow(y, 2)));
                }
            }

            return result;
        }

        public InteractionSurface() => _interactionPoints = new List<InteractionPoint>();
    }
}
