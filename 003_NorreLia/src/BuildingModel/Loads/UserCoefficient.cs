/*
 * Stores a seismic load pattern defined by user-supplied C and K values. It also keeps a story
 * range, eccentricity ratio and eccentricity directions, plus the resulting weight used and base
 * shear. Direction is derived from the eccentricity direction list the same way as in UBC94, and
 * ConvertUnits rescales only the base shear and weight.
 */
using System;
using System.Collections.Generic;
using BuildingModel.UnitConvertion;

namespace BuildingModel.Loads
{
    public class UserCoefficient : LoadPattern, IUnitConvertible<UserCoefficient>
    {
        private double _c;

        private double _k;

        private string _topStory;
        private string _bottomStory;
        private double _eccRatio;
        private List<eEccenDirection> _eccDirections;
        private double _weightUsed;
        private double _baseShear;

        private List<sLoadOverride> _overrides;

        public double C
        {
            get => _c;
            set => _c = value;
        }

        public double K
        {
            get => _k;
            set => _k = value;
        }

        public string TopStory
        {
            get => _topStory;
            set => _topStory = value;
        }

        public string BottomStory
        {
            get => _bottomStory;
            set => _bottomStory = value;
        }

        public double EccRatio
        {
            get => _eccRatio;
            set => _eccRatio = value;
        }

        public List<eEccenDirection> EccDirections
        {
            get => _eccDirections;
            set => _eccDirections = value;
        }

        public double WeightUsed
        {
            get => _weightUsed;
            set => _weightUsed = value;
        }

        public double BaseShear
        {
            get => _baseShear;
            set => _baseShear = value;
        }

        public List<sLoadOverride> Overrides
        {
            get => _overrides;
            set => _overrides = value;
        }

        /// <summary>
        /// Returns true when the list contains any of the three variants (plain, N, P) for the
        /// requested axis; any axis other than X or Y yields false. Requires a non-null list.
        /// </summary>
        private bool HasAnyAtDirection(eAxis axis)
        {
            if (axis == eAxis.X)
            {
                if (_eccDirections.Contains(eEccenDirection.X) || _eccDirections.Contains(eEccenDirection.XN) ||
                    _eccDirections.Contains(eEccenDirection.XP)) return true;
            }
            else if (axis == eAxis.Y)
            {
                if (_eccDirections.Contains(eEccenDirection.Y) || _eccDirections.Contains(eEccenDirection.YN) ||
                    _eccDirections.Contains(eEccenDirection.YP)) return true;
            }

            return false;
        }

        /// <summary>
        /// Only the two force values are converted, with format F; C, K and EccRatio are left as
        /// they are.
        /// </summary>
        public void ConvertUnits()
        {
            BaseShear = UnitConverter.Convert(BaseShear, eUnitConvertionFormat.F);
            WeightUsed = UnitConverter.Convert(WeightUsed, eUnitConvertionFormat.F);
        }

        /// <summary>
        /// Mixed axes and an empty direction list both produce Unknown, while {YP, YN}, for
        /// instance, gives Y.
        /// </summary>
        public eAxis Direction
        {
            get
            {
                if (HasAnyAtDirection(eAxis.X) && !HasAnyAtDirection(eAxis.Y))
                {
                    return eAxis.X;
                }
                else if (!HasAnyAtDirection(eAxis.X) && HasAnyAtDirection(eAxis.Y))
                {
                    return eAxis.Y;
                }

                return eAxis.Unknown;
            }
        }

        /// <summary>
        /// Starting with empty lists lets Direction and HasAnyAtDirection run before any direction
        /// is added.
        /// </summary>
        public UserCoefficient()
        {
            _eccDirections = new List<eEccenDirection>();
            _overrides = new List<sLoadOverride>();
        }
    }
}
