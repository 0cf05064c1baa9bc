/*
 * Holds frame design settings: the chosen design code, interaction curve and point counts, and a
 * set of factors. Setters always store the value. Each phi getter and the seismic category getter
 * check Code at read time and return NaN or Unknown when the code family does not match, so a
 * value set under one code reappears once Code is switched to a matching one. The constructor
 * starts with Code Unknown, which makes every gated getter return NaN or Unknown until Code is
 * set.
 */
namespace BuildingModel.Codes
{
    public class FrameCode
    {
        private eCode _code;
        private int _numberOfInteractionCurves;
        private int _numberOfInteractionPoints;
        private bool _considerMinimumEccentricity;
        private double _patternLiveLoadFactor;
        private double _utilizationFactorLimit;
        private double _omega0;
        private double _rho;
        private double _phiTension;
        private double _phiCompressionTied;
        private double _phiCompressionSpiral;
        private double _phiShear;
        private double _phiShearSeismic;
        private double _phiShearJoint;
        private eFrameCodeACI020508SeismicDesignCategory _aciSeismicDesignCategory;
        private double _phiSteel;

        private double _phiConcrete;
        public eCode Code
        {
            get => _code;
            set => _code = value;
        }
        /// <summary>
        /// True for CSA94, CSA04 and CSA14.
        /// </summary>
        public bool IsCodeCSA
        {
            get
            {
                if (Code == eCode.CSA04 || Code == eCode.CSA94 || Code == eCode.CSA14)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// Lists every ACI code value, ACI99 included; the tension, shear and compression phi
        /// getters are gated through this.
        /// </summary>
        public bool IsCodeACI
        {
            get
            {
                if (Code == eCode.ACI99 || Code == eCode.ACI02 || Code == eCode.ACI05 || Code == eCode.ACI08 || Code == eCode.ACI11 || Code == eCode.ACI14 || Code == eCode.ACI19)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// Same as IsCodeACI but without ACI99, so the seismic and joint shear factors and the
        /// seismic design category read as NaN or Unknown under ACI99.
        /// </summary>
        public bool IsCodeACIhigher99
        {
            get
            {
                if (Code == eCode.ACI02 || Code == eCode.ACI05 || Code == eCode.ACI08 || Code == eCode.ACI11 || Code == eCode.ACI14 || Code == eCode.ACI19)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// A plain stored count with no range check; it is zero after construction.
        /// </summary>
        public int NumberOfInteractionCurves
        {
            get
            {
                return _numberOfInteractionCurves;
            }
            set
            {
                _numberOfInteractionCurves = value;
            }
        }

        public int NumberOfInteractionPoints
        {
            get
            {
                return _numberOfInteractionPoints;
            }
            set
            {
                _numberOfInteractionPoints = value;
            }
        }

        public bool ConsiderMinimumEccentricity
        {
            get
            {
                return _considerMinimumEccentricity;
            }
            set
            {
                _considerMinimumEccentricity = value;
            }
        }

        public double PatternLiveLoadFactor
        {
            get
            {
                return _patternLiveLoadFactor;
            }
            set
            {
                _patternLiveLoadFactor = value;
            }
        }

        public double UtilizationFactorLimit
        {
            get
            {
                return _utilizationFactorLimit;
            }
            set
            {
                _utilizationFactorLimit = value;
            }
        }

        /// <summary>
        /// Omega0 and Rho have no code-family gate and read NaN until set.
        /// </summary>
        public double Omega0 { get => _omega0; set => _omega0 = value; }
        public double Rho { get => _rho; set => _rho = value; }

        /// <summary>
        /// Under a CSA or Unknown code this returns NaN even after a value was set.
        /// </summary>
        public double PhiTension { get => IsCodeACI ? _phiTension : double.NaN; set => _phiTension = value; }
        public double PhiShear { get => IsCodeACI ? _phiShear : double.NaN; set => _phiShear = value; }
        public double PhiCompressionTied { get => IsCodeACI ? _phiCompressionTied : double.NaN; set => _phiCompressionTied = value; }
        public double PhiCompressionSpiral { get => IsCodeACI ? _phiCompressionSpiral : double.NaN; set => _phiCompressionSpiral = value; }
        public double PhiShearSeismic { get => IsCodeACIhigher99 ? _phiShearSeismic : double.NaN; set => _phiShearSeismic = value; }
        public double PhiShearJoint { get => IsCodeACIhigher99 ? _phiShearJoint : double.NaN; set => _phiShearJoint = value; }
        public eFrameCodeACI020508SeismicDesignCategory ACISeismicDesignCategory { get => IsCodeACIhigher99 ? _aciSeismicDesignCategory : eFrameCodeACI020508SeismicDesignCategory.Unknown; set => _aciSeismicDesignCategory = value; }

        /// <summary>
        /// The CSA-only counterpart of the ACI gating above: ACI and Unknown codes read NaN.
        /// </summary>
        public double PhiSteel { get => IsCodeCSA ? _phiSteel : double.NaN; set => _phiSteel = value; }
        public double PhiConcrete { get => IsCodeCSA ? _phiConcrete : double.NaN; set => _phiConcrete = value; }
        /// <summary>
        /// _phiSteel and _phiConcrete are not assigned here, so under a CSA code they read 0, the
        /// field default, until set, while the other factors read NaN.
        /// </summary>
        public FrameCode()
        {
            _code = eCode.Unknown;

            _numberOfInteractionCurves = 0;
            _numberOfInteractionPoints = 0;

            _considerMinimumEccentricity = false;
            // NaN marks these factors as not set, so arithmetic that uses one before assignment
            // yields NaN rather than a silent zero.
            _patternLiveLoadFactor = double.NaN;
            _utilizationFactorLimit = double.NaN;
            _omega0 = double.NaN;
            _rho = double.NaN;

            _phiTension = double.NaN;
            _phiCompressionTied = double.NaN;
            _phiCompressionSpiral = double.NaN;
            _phiShear = double.NaN;
            _phiShearSeismic = double.NaN;
            _phiShearJoint = double.NaN;
            _aciSeismicDesignCategory = eFrameCodeACI020508SeismicDesignCategory.Unknown;
        }
    }
}
