/*
 * Holds the input and result values for a UBC94 seismic load pattern: story range, eccentricity
 * ratio and directions, S, I, Z and Rw coefficients, time period, and the computed base shear and
 * weight used. The eccentricity direction list drives Direction, which reports a single horizontal
 * axis only when all listed directions belong to the same axis. ConvertUnits rescales only the two
 * force results. The constructor creates empty direction and override lists so both helpers work
 * on a fresh instance.
 */
using System;
using System.Collections.Generic;
using BuildingModel.UnitConvertion;

namespace BuildingModel.Loads
{
    public class UBC94 : LoadPattern, IUnitConvertible<UBC94>
    {
        private string _topStory;
        private string _bottomStory;
        private double _eccRatio;
        /// <summary>
        /// Entries may be the plain, P or N variant for each axis, and HasAnyAtDirection treats all
        /// three variants of an axis alike.
        /// </summary>
        private List<eEccenDirection> _eccDirections;

        private double _siteCoefficient_S;
        private double _importanceFactor_I;
        private double _seismicZoneFactor_Z;
        private eUBC94SeismicZoneFactorType _seismicZoneFactorType;
        private eUBC94TimePeriodType _timePeriodType;
        private double _timePeriodValue;
        private double _numericalCoefficient_Rw;
        private double _baseShear;

        private double _weightUsed;

        private List<sLoadOverride> _overrides;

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

        public double SiteCoefficient_S
        {
            get => _siteCoefficient_S;
            set => _siteCoefficient_S = value;
        }

        public double ImportanceFactor_I
        {
            get => _importanceFactor_I;
            set => _importanceFactor_I = value;
        }

        public double SeismicZoneFactor_Z
        {
            get => _seismicZoneFactor_Z;
            set => _seismicZoneFactor_Z = value;
        }

        public eUBC94SeismicZoneFactorType SeismicZoneFactorType
        {
            get => _seismicZoneFactorType;
            set => _seismicZoneFactorType = value;
        }

        public eUBC94TimePeriodType TimePeriodType
        {
            get => _timePeriodType;
            set => _timePeriodType = value;
        }

        public double TimePeriodValue
        {
            get => _timePeriodValue;
            set => _timePeriodValue = value;
        }

        public double NumericalCoefficient_Rw
        {
            get => _numericalCoefficient_Rw;
            set => _numericalCoefficient_Rw = value;
        }

        public double BaseShear
        {
            get => _baseShear;
            set => _baseShear = value;
        }

        public double WeightUsed
        {
            get => _weightUsed;
            set => _weightUsed = value;
        }

        public List<sLoadOverride> Overrides
        {
            get => _overrides;
            set => _overrides = value;
        }

        /// <summary>
        /// For axis X, returns true if the list holds X, XN or XP; for axis Y, true if it holds Y,
        /// YN or YP. Any other axis value returns false. The list must not be null, since Contains
        /// is called on it directly.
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
        /// Both values use format F, while the coefficients, time period and eccentricity ratio are
        /// left unchanged.
        /// </summary>
        public void ConvertUnits()
        {
            BaseShear = UnitConverter.Convert(BaseShear, eUnitConvertionFormat.F);
            WeightUsed = UnitConverter.Convert(WeightUsed, eUnitConvertionFormat.F);
        }

        /// <summary>
        /// For example, {XP, XN} gives X, {X, YN} gives Unknown because both axes are present, and
        /// an empty list also gives Unknown.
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
        /// Instances created here start with empty, non-null lists.
        /// </summary>
        public UBC94()
        {
            _eccDirections = new List<eEccenDirection>();
            _overrides = new List<sLoadOverride>();
        }
    }
}
