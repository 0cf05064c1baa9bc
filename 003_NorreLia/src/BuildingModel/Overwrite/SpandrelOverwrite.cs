/*
 * Stores per-spandrel design overrides. These are the design and seismic switches, a live load
 * reduction factor, a bottom length, separate thickness, depth, cover and slab sizes for the left
 * and right ends, and a concrete material. The class does not derive from CommonPierOverwrite, so
 * it keeps its own copies of the design, live load and seismic fields. The constructor sets every
 * dimension to NaN and every flag to false, and it leaves only the material reference unassigned.
 */
using BuildingModel.Material;
using BuildingModel.Section;

namespace BuildingModel.Overwrite
{
    public class SpandrelOverwrite
    {
        private bool _designThisSpandrel;
        private double _liveLoadReductionFactor;
        private bool _liveLoadReductionFactorProgramCalculated;
        private bool _designIsSeismic;
        private double _lengthBottom;
        private double _thicknessLeft;
        private double _depthLeft;
        private double _coverBottomLeft;
        private double _coverTopLeft;
        private double _slabWidthLeft;
        private double _slabDepthLeft;
        private double _thicknessRight;
        private double _depthRight;
        private double _coverBottomRight;
        private double _coverTopRight;
        private double _slabWidthRight;
        private double _slabDepthRight;
        /// <summary>
        /// The material is null until assigned. This class does not keep MaterialProgramCalculated
        /// in step with it.
        /// </summary>
        private Material.Concrete _material;
        private bool _materialProgramCalculated;

        private bool _considerVc;
        /// <summary>
        /// Uses the same grade enum as the pier SeismicDesignGrade and starts at Unknown.
        /// </summary>
        private ePierSpandrelOverwriteCsa94SeismicDesignGrade _seismicDesignCategory;

        public bool ConsiderVc { get => _considerVc; set => _considerVc = value; }
        public ePierSpandrelOverwriteCsa94SeismicDesignGrade SeismicDesignCategory { get => _seismicDesignCategory; set => _seismicDesignCategory = value; }
        public bool DesignThisSpandrel { get => _designThisSpandrel; set => _designThisSpandrel = value; }
        public double LiveLoadReductionFactor { get => _liveLoadReductionFactor; set => _liveLoadReductionFactor = value; }
        public bool LiveLoadReductionFactorProgramCalculated { get => _liveLoadReductionFactorProgramCalculated; set => _liveLoadReductionFactorProgramCalculated = value; }
        public bool DesignIsSeismic { get => _designIsSeismic; set => _designIsSeismic = value; }
        public double LengthBottom { get => _lengthBottom; set => _lengthBottom = value; }
        public double ThicknessLeft { get => _thicknessLeft; set => _thicknessLeft = value; }
        public double DepthLeft { get => _depthLeft; set => _depthLeft = value; }
        public double CoverBottomLeft { get => _coverBottomLeft; set => _coverBottomLeft = value; }
        public double CoverTopLeft { get => _coverTopLeft; set => _coverTopLeft = value; }
        public double SlabWidthLeft { get => _slabWidthLeft; set => _slabWidthLeft = value; }
        public double SlabDepthLeft { get => _slabDepthLeft; set => _slabDepthLeft = value; }
        public double ThicknessRight { get => _thicknessRight; set => _thicknessRight = value; }
        public double DepthRight { get => _depthRight; set => _depthRight = value; }
        public double CoverBottomRight { get => _coverBottomRight; set => _coverBottomRight = value; }
        public double CoverTopRight { get => _coverTopRight; set => _coverTopRight = value; }
        public double SlabWidthRight { get => _slabWidthRight; set => _slabWidthRight = value; }
        public double SlabDepthRight { get => _slabDepthRight; set => _slabDepthRight = value; }
        public Concrete Material { get => _material; set => _material = value; }
        public bool MaterialProgramCalculated { get => _materialProgramCalculated; set => _materialProgramCalculated = value; }

        /// <summary>
        /// Here base() calls the object constructor, since the class names no other base.
        /// </summary>
        public SpandrelOverwrite() : base()
        {
            _designThisSpandrel = false;
            // NaN marks the factor as not supplied. NaN compares unequal to everything, itself
            // included, so test it with double.IsNaN.
            _liveLoadReductionFactor = double.NaN;
            _liveLoadReductionFactorProgramCalculated = false;
            _designIsSeismic = false;
            // Each end's sizes start unset, so a caller who fills in only the left end leaves
            // every right-end value as NaN.
            _lengthBottom = double.NaN;
            _thicknessLeft = double.NaN;
            _depthLeft = double.NaN;
            _coverBottomLeft = double.NaN;
            _coverTopLeft = double.NaN;
            _slabWidthLeft = double.NaN;
            _slabDepthLeft = double.NaN;
            _thicknessRight = double.NaN;
            _depthRight = double.NaN;
            _coverBottomRight = double.NaN;
            _coverTopRight = double.NaN;
            _slabWidthRight = double.NaN;
            _slabDepthRight = double.NaN;
            // Both the material flag and the material start empty, false and null, until a caller
            // sets them.
            _materialProgramCalculated = false;
            _considerVc = false;
            _seismicDesignCategory = ePierSpandrelOverwriteCsa94SeismicDesignGrade.Unknown;
        }
    }
}
