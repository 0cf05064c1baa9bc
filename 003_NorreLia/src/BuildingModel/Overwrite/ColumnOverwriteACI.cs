/*
 * Holds per-column design overrides for the ACI frame type. It adds major- and minor-axis
 * effective length factors, moment coefficients and sway and non-sway moment factors to the
 * element type and frame values it inherits. The base constructors run first and set their own NaN
 * defaults, then this constructor sets all eight of its doubles to NaN.
 */
using BuildingModel.Section;

namespace BuildingModel.Overwrite
{
    public class ColumnOverwriteACI : FrameOverwriteACI
    {
        public double EffectiveLengthFactorMajor { get => _effectiveLengthFactorMajor; set => _effectiveLengthFactorMajor = value; }
        public double EffectiveLengthFactorMinor { get => _effectiveLengthFactorMinor; set => _effectiveLengthFactorMinor = value; }
        public double MomentCoefficientMajor { get => _momentCoefficientMajor; set => _momentCoefficientMajor = value; }
        public double MomentCoefficientMinor { get => _momentCoefficientMinor; set => _momentCoefficientMinor = value; }
        public double NonSwayMomentFactorMajor { get => _nonSwayMomentFactorMajor; set => _nonSwayMomentFactorMajor = value; }
        public double NonSwayMomentFactorMinor { get => _nonSwayMomentFactorMinor; set => _nonSwayMomentFactorMinor = value; }
        public double SwayMomentFactorMajor { get => _swayMomentFactorMajor; set => _swayMomentFactorMajor = value; }
        public double SwayMomentFactorMinor { get => _swayMomentFactorMinor; set => _swayMomentFactorMinor = value; }
        /// <summary>
        /// The constructor never assigns this, so it starts at the enum's zero value and not at any
        /// sentinel.
        /// </summary>
        public eConsideration ConsiderMinEcc { get => _considerMinEcc; set => _considerMinEcc = value; }

        private double _effectiveLengthFactorMajor;
        private double _effectiveLengthFactorMinor;
        private double _momentCoefficientMajor;
        private double _momentCoefficientMinor;
        private double _nonSwayMomentFactorMajor;
        private double _nonSwayMomentFactorMinor;
        private double _swayMomentFactorMajor;
        private double _swayMomentFactorMinor;
        private eConsideration _considerMinEcc;

        public ColumnOverwriteACI() :base()
        {
            // NaN marks a factor as not given, which a zero could not do because zero is a real
            // value. Test these with double.IsNaN, because NaN never equals anything, itself
            // included.
            _effectiveLengthFactorMajor = double.NaN;
            _effectiveLengthFactorMinor = double.NaN;
            _momentCoefficientMajor = double.NaN;
            _momentCoefficientMinor = double.NaN;
            _nonSwayMomentFactorMajor = double.NaN;
            _nonSwayMomentFactorMinor = double.NaN;
            _swayMomentFactorMajor = double.NaN;
            _swayMomentFactorMinor = double.NaN;
        }
    }
}
