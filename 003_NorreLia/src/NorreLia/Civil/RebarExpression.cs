/*
 * Describes a reinforcement group as parallel lists of bars and their counts, for either
 * longitudinal bars or stirrups. Area sums bar area times count, while the anchorage, overlap,
 * hook-anchorage and hook queries each return the largest value among the bars. ToString writes a
 * different text form for each of the two kinds.
 */
using System;
using System.Collections.Generic;

namespace NorreLia.Civil
{
    class RebarExpression
    {
        #region Fields

        /// <summary>
        /// Index i of _rebars pairs with index i of _numbs, and every loop below relies on the two
        /// lists having equal length.
        /// </summary>
        private List<MyRebar> _rebars;
        private List<uint> _numbs;
        private double _distance;
        private RebarPatternType _type;

        private enum RebarPatternType
        {
            Stirrup, Rebar
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Builds the longitudinal form and keeps the caller's two list objects rather than copies;
        /// unequal lengths throw before any field is replaced.
        /// </summary>
        public RebarExpression(List<MyRebar> Rebars, List<uint> Numbers)
        {
            _rebars = new List<MyRebar>();
            _numbs = new List<uint>();
            _distance = 0;
            _type = RebarPatternType.Rebar;
            if (Rebars.Count != Numbers.Count) throw new Exception("Rebars and Number lists must have same length");
            _rebars = Rebars;
            _numbs = Numbers;
            _type = RebarPatternType.Rebar;
        }
        /// <summary>
        /// Builds the stirrup form with exactly one bar, its count and its spacing, which ToString
        /// reads at index 0.
        /// </summary>
        public RebarExpression(MyRebar Rebar, uint Number, double distance)
        {
            _rebars = new List<MyRebar>();
            _numbs = new List<uint>();
            _distance = 0;
            _type = RebarPatternType.Rebar;
            _rebars.Add(Rebar);
            _numbs.Add(Number);
            _distance = distance;
            _type = RebarPatternType.Stirrup;
        }
        #endregion
        #region Functions
        /// <summary>
        /// Counts 4 and 2 with bar areas 2.0 and 3.0 give 4*2.0 + 2*3.0 = 14.0; empty lists give 0.
        /// </summary>
        public double Area()
        {
            double a = 0;
            for (int i = 0; i < _rebars.Count; i++)
            {
                a += _rebars[i].Area * _numbs[i];
            }
            return a;
        }
        public double AnchorageLength()
        {
            // Starts at 0, so empty lists return 0 rather than failing.
            double ld = 0;
            for (int i = 0; i < _rebars.Count; i++)
                ld = Math.Max(_rebars[i].Ld(), ld);
            return ld;
        }
        public double OverlapLength()
        {
            double lo = 0;
            for (int i = 0; i < _rebars.Count; i++)
                lo = Math.Max(_rebars[i].Overlap(), lo);
            return lo;
        }
        public double HookAnchorageLength()
        {
            double lhd = 0;
            for (int i = 0; i < _rebars.Count; i++)
            {
                lhd = Math.Max(_rebars[i].Ldh(), lhd);
            }
            return lhd;
        }
        public double Hook()
        {
            double h = 0;
            for (int i = 0; i < _rebars.Count; i++)
            {
                h = Math.Max(_rebars[i].Hook(), h);
            }
            return h;
        }
        public override string ToString()
        {
            string s = string.Empty;
            // Stirrups print as bar name, "@", spacing and " n=" with the count; longitudinal bars
            // print each count followed by its bar name, joined with "+".
            switch (_type)
            {
                case RebarPatternType.Stirrup:
                    s = _rebars[0].BarName + "@" + _distance.ToString() + " n=" + _numbs[0].ToString();
                    break;
                case RebarPatternType.Rebar:
                    for (int i = 0; i < _rebars.Count; i++)
                    {
                        if (s != string.Empty) s += "+";
                        s += _numbs[i].ToString() + _rebars[i].BarName;
                    }
                    break;
            }
            return s;
        }
        #endregion
    }
}
