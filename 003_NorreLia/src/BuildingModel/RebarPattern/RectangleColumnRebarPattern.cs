/*
 * Describes reinforcement of a rectangular column. It holds longitudinal bar counts along the 2
 * and 3 directions with separate corner and edge bars, a confinement bar with per-direction counts
 * and spacing, two cover values and the lateral reinforcement kind. TotalNumberOfRebars derives
 * the perimeter bar count from the two longitudinal counts. ConvertUnits rescales the three length
 * values in place. IsSameAs compares the cover, the two longitudinal counts and the corner and
 * edge bar areas.
 */
using BuildingModel.Section;
using System;

namespace BuildingModel.RebarPattern
{
    public class RectangleColumnRebarPattern : IColumnRebarPattern, UnitConvertion.IUnitConvertible<RectangleColumnRebarPattern>
    {
        private eColumnLateralReinforcement _lateralReinforcement;
        private double _cover;
        private double _clearCover;
        private int _longNumBars2Dir, _longNumBars3Dir;
        private Rebar _edgeRebar, _cornerRebar;
        private Rebar _confinementRebar;
        private double _confinementSpacing;
        private int _confNumBars2Dir, _confNumBars3Dir;

        public double CoverToCenter { get => _cover; set => _cover = value; }
        public double ClearCover { get => _clearCover; set => _clearCover = value; }
        public int LongNumBars2Dir { get => _longNumBars2Dir; set => _longNumBars2Dir = value; }
        public int LongNumBars3Dir { get => _longNumBars3Dir; set => _longNumBars3Dir = value; }
        public Rebar EdgeRebar { get => _edgeRebar; set => _edgeRebar = value; }
        public Rebar CornerRebar { get => _cornerRebar; set => _cornerRebar = value; }
        public int ConfNumBars2Dir { get => _confNumBars2Dir; set => _confNumBars2Dir = value; }
        public int ConfNumBars3Dir { get => _confNumBars3Dir; set => _confNumBars3Dir = value; }
        /// <summary>
        /// Bars are counted around the perimeter, with each corner bar shared by two faces. With 4
        /// bars in direction 2 and 3 in direction 3, the result is 2*(4+3)-4 = 10. With the
        /// constructor's zero counts it yields -4.
        /// </summary>
        public int TotalNumberOfRebars => 2 * (LongNumBars2Dir + LongNumBars3Dir) - 4;
        public Rebar ConfinementRebar { get => _confinementRebar; set => _confinementRebar = value; }
        public double ConfinementSpacing { get => _confinementSpacing; set => _confinementSpacing = value; }
        public eColumnLateralReinforcement LateralReinforcement { get => _lateralReinforcement; set => _lateralReinforcement = value; }

        /// <summary>
        /// ConfinementSpacing and both confinement counts start at 0, and all three Rebar
        /// references stay null until assigned.
        /// </summary>
        public RectangleColumnRebarPattern()
        {
            _lateralReinforcement = eColumnLateralReinforcement.Unknown;
            _cover = double.NaN;
            _clearCover = double.NaN;
            _longNumBars2Dir = 0;
            _longNumBars3Dir = 0;
        }

        public void ConvertUnits()
        {
            CoverToCenter = UnitConvertion.UnitConverter.Convert(CoverToCenter, eUnitConvertionFormat.L);
            ClearCover = UnitConvertion.UnitConverter.Convert(ClearCover, eUnitConvertionFormat.L);
            ConfinementSpacing = UnitConvertion.UnitConverter.Convert(ConfinementSpacing, eUnitConvertionFormat.L);
        }

        /// <summary>
        /// The lateral kind, ClearCover and all confinement data are left out of the comparison.
        /// CornerRebar and EdgeRebar must be set on both objects, because their Area is read
        /// directly.
        /// </summary>
        public bool IsSameAs(RectangleColumnRebarPattern other)
        {
            if (CoverToCenter != other.CoverToCenter ||
                LongNumBars2Dir != other.LongNumBars2Dir ||
                LongNumBars3Dir != other.LongNumBars3Dir)
                return false;

            // Bars are compared by area only, so different Rebar objects with equal areas are
            // treated as matching.
            if (CornerRebar.Area != other.CornerRebar.Area ||
                EdgeRebar.Area != other.EdgeRebar.Area)
                return false;

            return true;
        }
    }
}
