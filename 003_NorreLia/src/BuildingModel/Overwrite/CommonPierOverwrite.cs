/*
 * Abstract base for pier design overrides: the design switch, live load reduction factor and
 * seismic settings that derived pier overwrites inherit.
 */
using BuildingModel.Section;

namespace BuildingModel.Overwrite
{
    public abstract class CommonPierOverwrite
    {
        public bool DesignThisPier { get => _designThisPier; set => _designThisPier = value; }
        public double LiveLoadReductionFactor { get => _liveLoadReductionFactor; set => _liveLoadReductionFactor = value; }
        public bool DesignIsSeismic { get => _designIsSeismic; set => _designIsSeismic = value; }
        public ePierSpandrelOverwriteCsa94SeismicDesignGrade SeismicDesignGrade { get => _seismicDesignGrade; set => _seismicDesignGrade = value; }
        /// <summary>
        /// The constructor leaves this out, so it starts false, the bool default.
        /// </summary>
        public bool LiveLoadReductionFactorProgramCalculated { get => _liveLoadReductionFactorProgramCalculated; set => _liveLoadReductionFactorProgramCalculated = value; }

        private bool _designThisPier;
        private double _liveLoadReductionFactor;
        private bool _designIsSeismic;
        private ePierSpandrelOverwriteCsa94SeismicDesignGrade _seismicDesignGrade;
        private bool _liveLoadReductionFactorProgramCalculated;

        protected CommonPierOverwrite()
        {
            _designThisPier = false;
            // NaN means no factor has been supplied, so check it with double.IsNaN.
            _liveLoadReductionFactor = double.NaN;
            _designIsSeismic = false;
            // The grade stays Unknown until a caller sets one.
            _seismicDesignGrade = ePierSpandrelOverwriteCsa94SeismicDesignGrade.Unknown;
        }
    }
}
