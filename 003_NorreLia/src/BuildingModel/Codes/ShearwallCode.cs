/*
 * Holds shear wall design settings: the design code, rebar materials and units, interaction curve
 * and point counts, limits and factors. Setters always store the value. The phi getters and the
 * importance factor and system Cd getters check Code at read time and return NaN when the code
 * family does not match. IsCodeACI05or08 narrows the last two to ACI05 and ACI08.
 */
namespace BuildingModel.Codes
{
    public class ShearwallCode
    {
        private Material.Rebar _rebarLongMat;
        private Material.Rebar _rebarShearMat;
        private eCode _code;
        private eRebarUnit _rebarUnit;
        private eRebarPerLengthUnit _rebarPerLengthUnit;
        private double _pMaxFactor;
        private int _numberOfInteractionCurves;
        private int _numberOfInteractionPoints;
        private double _edgeDesignPTMax;
        private double _edgeDesignPCMax;
        private double _sectionDesignIPMax;
        private double _sectionDesignIPMin;
        private double _utilizationFactorLimit;
        private double _rho;

        private double _phiSteel;
        private double _phiConcrete;
        private double _phiTension;
        private double _phiCompression;
        private double _phiShear;
        private double _phiShearSeismic;

        private double _importanceFactor;
        private double _systemCd;


        public eCode Code { get => _code; set => _code = value; }
        public eRebarUnit RebarUnit { get => _rebarUnit; set => _rebarUnit = value; }
        public eRebarPerLengthUnit RebarPerLengthUnit { get => _rebarPerLengthUnit; set => _rebarPerLengthUnit = value; }
        /// <summary>
        /// PMaxFactor, the edge and section limits, UtilizationFactorLimit and Rho have no
        /// code-family gate and no range check.
        /// </summary>
        public double PMaxFactor { get => _pMaxFactor; set => _pMaxFactor = value; }
        public int NumberOfInteractionCurves { get => _numberOfInteractionCurves; set => _numberOfInteractionCurves = value; }
        public int NumberOfInteractionPoints { get => _numberOfInteractionPoints; set => _numberOfInteractionPoints = value; }
        public double EdgeDesignPTMax { get => _edgeDesignPTMax; set => _edgeDesignPTMax = value; }
        public double EdgeDesignPCMax { get => _edgeDesignPCMax; set => _edgeDesignPCMax = value; }
        public double SectionDesignIPMax { get => _sectionDesignIPMax; set => _sectionDesignIPMax = value; }
        public double SectionDesignIPMin { get => _sectionDesignIPMin; set => _sectionDesignIPMin = value; }
        public double UtilizationFactorLimit { get => _utilizationFactorLimit; set => _utilizationFactorLimit = value; }
        public Material.Rebar RebarLongMat { get => _rebarLongMat; set => _rebarLongMat = value; }
        public Material.Rebar RebarShearMat { get => _rebarShearMat; set => _rebarShearMat = value; }
        public double Rho { get => _rho; set => _rho = value; }

        /// <summary>
        /// CSA only: ACI and Unknown codes read NaN here.
        /// </summary>
        public double PhiSteel { get => IsCodeCSA ? _phiSteel : double.NaN; set => _phiSteel = value; }
        public double PhiConcrete { get => IsCodeCSA ? _phiConcrete : double.NaN; set => _phiConcrete = value; }
        public double PhiTension { get => IsCodeACI ? _phiTension : double.NaN; set => _phiTension = value; }
        public double PhiCompression { get => IsCodeACI ? _phiCompression : double.NaN; set => _phiCompression = value; }
        public double PhiShear { get => IsCodeACI ? _phiShear : double.NaN; set => _phiShear = value; }
        /// <summary>
        /// Unlike the frame settings, the seismic shear factor here can be read under every ACI
        /// code, ACI99 included.
        /// </summary>
        public double PhiShearSeismic { get => IsCodeACI ? _phiShearSeismic : double.NaN; set => _phiShearSeismic = value; }
        /// <summary>
        /// Reads NaN under ACI99, ACI02, ACI11, ACI14 and ACI19 as well as under CSA codes.
        /// </summary>
        public double ImportanceFactor { get => IsCodeACI05or08 ? _importanceFactor : double.NaN; set => _importanceFactor = value; }
        public double SystemCd { get => IsCodeACI05or08 ? _systemCd : double.NaN; set => _systemCd = value; }

        /// <summary>
        /// These are evaluated on each read, so changing Code at once changes what every gated
        /// getter returns.
        /// </summary>
        public bool IsCodeCSA { get => Code == eCode.CSA94 || Code == eCode.CSA04 || Code == eCode.CSA14; }
        public bool IsCodeACI { get => Code == eCode.ACI99 || Code == eCode.ACI02 || Code == eCode.ACI05 || Code == eCode.ACI08 || Code == eCode.ACI11 || Code == eCode.ACI14 || Code == eCode.ACI19; }
        public bool IsCodeACI05or08 { get => Code == eCode.ACI05 || Code == eCode.ACI08; }

        /// <summary>
        /// Starts with Code Unknown, so every gated getter reads NaN. The rebar materials and the
        /// two unit fields are not assigned and keep their type defaults until set.
        /// </summary>
        public ShearwallCode()
        {
            _code = eCode.Unknown;

            // NaN marks the limits and factors as unset, so a calculation that uses one before it
            // is assigned yields NaN rather than a silent zero.
            _pMaxFactor = double.NaN;
            _numberOfInteractionCurves = 0;
            _numberOfInteractionPoints = 0;
            _edgeDesignPTMax = double.NaN;
            _edgeDesignPCMax = double.NaN;
            _sectionDesignIPMax = double.NaN;
            _sectionDesignIPMin = double.NaN;
            _utilizationFactorLimit = double.NaN;
            _rho = double.NaN;
            _phiSteel = double.NaN;
            _phiConcrete = double.NaN;
            _phiTension = double.NaN;
            _phiCompression = double.NaN;
            _phiShear = double.NaN;
            _phiShearSeismic = double.NaN;
            _importanceFactor = double.NaN;
            _systemCd = double.NaN;
        }
    }
}
