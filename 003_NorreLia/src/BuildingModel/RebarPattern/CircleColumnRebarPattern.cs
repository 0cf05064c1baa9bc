/*
 * Describes reinforcement of a circular column: the lateral reinforcement kind, two cover values,
 * the longitudinal bar count and bar, and a confinement bar with its spacing. ConvertUnits
 * rescales the three length values in place. IsSameAs checks only cover to center, lateral kind,
 * bar count and the longitudinal bar area.
 */
using BuildingModel.Section;
using BuildingModel.UnitConvertion;
using System;
using System.Text;

namespace BuildingModel.RebarPattern
{
    public class CircleColumnRebarPattern : IColumnRebarPattern, IUnitConvertible<CircleColumnRebarPattern>
    {
        private eColumnLateralReinforcement _lateralReinforcement;
        private double _cover;
        private double _clearCover;
        private int _numberRebars;
        private Rebar _rebar;
        private Rebar _confinementRebar;
        private double _confinementSpacing;

        public eColumnLateralReinforcement LateralReinforcement { get => _lateralReinforcement; set => _lateralReinforcement = value; }
        public double CoverToCenter { get => _cover; set => _cover = value; }
        public double ClearCover { get => _clearCover; set => _clearCover = value; }
        public int NumberRebars { get => _numberRebars; set => _numberRebars = value; }
        public Rebar Rebar { get => _rebar; set => _rebar = value; }
        public Rebar ConfinementRebar { get => _confinementRebar; set => _confinementRebar = value; }
        public double ConfinementSpacing { get => _confinementSpacing; set => _confinementSpacing = value; }

        /// <summary>
        /// Only the lateral kind, cover to center and bar count get explicit start values.
        /// ClearCover and ConfinementSpacing start at 0, and both Rebar references stay null until
        /// assigned.
        /// </summary>
        public CircleColumnRebarPattern()
        {
            _lateralReinforcement = eColumnLateralReinforcement.Unknown;
            _cover = double.NaN;
            _numberRebars = 0;
        }

        public void ConvertUnits()
        {
            CoverToCenter = UnitConvertion.UnitConverter.Convert(CoverToCenter, eUnitConvertionFormat.L);
            ClearCover = UnitConvertion.UnitConverter.Convert(ClearCover, eUnitConvertionFormat.L);
            ConfinementSpacing = UnitConvertion.UnitConverter.Convert(ConfinementSpacing, eUnitConvertionFormat.L);
        }

        /// <summary>
        /// ClearCover, the confinement bar and the spacing are left out of the comparison. Rebar
        /// must be set on both objects, because its Area is read directly.
        /// </summary>
        public bool IsSameAs(CircleColumnRebarPattern other)
        {
            if (CoverToCenter != other.CoverToCenter ||
                LateralReinforcement != other.LateralReinforcement ||
                NumberRebars != other.NumberRebars)
                return false;

            // Bars are compared by Area alone, so two distinct Rebar objects with equal area count
            // as the same.
            if (Rebar.Area != other.Rebar.Area)
                return false;

            return true;
        }
    }
}
