/*
 * Holds beam reinforcement values: cover to bar center at top and bottom, and four override values
 * for the top and bottom left and right. All six start as NaN until assigned. ConvertUnits
 * replaces each stored value with its converted length. IsSameAs compares all six exactly.
 */
using System;

namespace BuildingModel.RebarPattern
{
    public class BeamRebarPattern : UnitConvertion.IUnitConvertible<BeamRebarPattern>
    {
        private double _coverTop;
        private double _coverBottom;
        private double _topLeftOverride;
        private double _topRightOverride;
        private double _bottomLeftOverride;
        private double _bottomRightOverride;

        public double CoverToCenterTop { get => _coverTop; set => _coverTop = value; }
        public double CoverToCenterBottom { get => _coverBottom; set => _coverBottom = value; }
        public double TopLeftOverride { get => _topLeftOverride; set => _topLeftOverride = value; }
        public double TopRightOverride { get => _topRightOverride; set => _topRightOverride = value; }
        public double BottomLeftOverride { get => _bottomLeftOverride; set => _bottomLeftOverride = value; }
        public double BottomRightOverride { get => _bottomRightOverride; set => _bottomRightOverride = value; }

        /// <summary>
        /// The NaN start values matter for IsSameAs. NaN != NaN is true, so two new patterns with
        /// any value left unset compare as different.
        /// </summary>
        public BeamRebarPattern()
        {
            _coverTop = double.NaN;
            _coverBottom = double.NaN;
            _topLeftOverride = double.NaN;
            _topRightOverride = double.NaN;
            _bottomLeftOverride = double.NaN;
            _bottomRightOverride = double.NaN;
        }

        /// <summary>
        /// Every value is treated as a length (format L) and overwritten in place, so a second call
        /// converts the already converted values again.
        /// </summary>
        public void ConvertUnits()
        {
            CoverToCenterTop = UnitConvertion.UnitConverter.Convert(CoverToCenterTop, eUnitConvertionFormat.L);
            CoverToCenterBottom = UnitConvertion.UnitConverter.Convert(CoverToCenterBottom, eUnitConvertionFormat.L);
            TopLeftOverride = UnitConvertion.UnitConverter.Convert(TopLeftOverride, eUnitConvertionFormat.L);
            TopRightOverride = UnitConvertion.UnitConverter.Convert(TopRightOverride, eUnitConvertionFormat.L);
            BottomLeftOverride = UnitConvertion.UnitConverter.Convert(BottomLeftOverride, eUnitConvertionFormat.L);
            BottomRightOverride = UnitConvertion.UnitConverter.Convert(BottomRightOverride, eUnitConvertionFormat.L);
        }

        /// <summary>
        /// The comparison is exact floating-point equality, so values that differ only by rounding
        /// count as different. other must not be null, since its properties are read without a
        /// check.
        /// </summary>
        public bool IsSameAs(BeamRebarPattern other)
        {
            if (BottomLeftOverride != other.BottomLeftOverride ||
                   BottomRightOverride != other.BottomRightOverride ||
                   CoverToCenterBottom != other.CoverToCenterBottom ||
                   CoverToCenterTop != other.CoverToCenterTop)
                return false;

            if (TopLeftOverride != other.TopLeftOverride ||
                TopRightOverride != other.TopRightOverride)
                return false;

            return true;
        }
    }
}
