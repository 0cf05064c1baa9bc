
/*
 * Defines the frame-member overwrite hierarchy. An abstract base holds the section choice, the
 * live load reduction factor and the unbraced length ratios, and three code-specific subclasses
 * each add an element type. Each constructor chains to the base one, so every instance starts with
 * NaN numbers and an Unknown element type. The two CSA subclasses map their own element types onto
 * the shared eElementTypeSubject9 scale, so callers can treat them alike.
 */
namespace BuildingModel.Overwrite
{
    public abstract class FrameOverwrite
    {
        public bool SectionIsProgramDetermined { get => _sectionIsProgramDetermined; set => _sectionIsProgramDetermined = value; }
        /// <summary>
        /// The constructor leaves this null, so readers must allow for no section being assigned.
        /// </summary>
        public Section.IFrameSection Section { get => _section; set => _section = value; }
        public double LiveLoadReductionFactor { get => _liveLoadReductionFactor; set => _liveLoadReductionFactor = value; }
        public double UnbracedLengthRatioMajor { get => _unbracedLengthRatioMajor; set => _unbracedLengthRatioMajor = value; }
        public double UnbracedLengthRatioMinor { get => _unbracedLengthRatioMinor; set => _unbracedLengthRatioMinor = value; }


        private bool _sectionIsProgramDetermined;
        private Section.IFrameSection _section;
        private double _liveLoadReductionFactor;
        private double _unbracedLengthRatioMajor;
        private double _unbracedLengthRatioMinor;
        /// <summary>
        /// Compares by reference, because this class does not overload ==. Two separate instances
        /// holding identical values are therefore unequal. obj must be null or a FrameOverwrite,
        /// since any other type makes the cast throw InvalidCastException.
        /// </summary>
        public override bool Equals(object obj)
        {
            FrameOverwrite f = (FrameOverwrite)obj;
            return this == f;
        }
        /// <summary>
        /// The object hash matches the reference equality used in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        protected FrameOverwrite()
        {
            _sectionIsProgramDetermined = false;
            // NaN stands for a value never set, which keeps it apart from a real zero.
            _liveLoadReductionFactor = double.NaN;
            _unbracedLengthRatioMajor = double.NaN;
            _unbracedLengthRatioMinor = double.NaN;
        }

    }

    public  class FrameOverwriteACI: FrameOverwrite
    {
        public eFrameOverwriteAciElementType ElementType { get => _elementType; set => _elementType = value; }
        private eFrameOverwriteAciElementType _elementType;

        public FrameOverwriteACI() : base()
        {
            _elementType = eFrameOverwriteAciElementType.Unknown;
        }
    }

    public class FrameOverwriteCSA04 : FrameOverwrite
    {
        public eFrameOverwriteCsa04ElementType ElementType { get => _elementType; set => _elementType = value; }
        private eFrameOverwriteCsa04ElementType _elementType;
        public double ForceModificationFactorRd { get => _forceModificationFactorRd; set => _forceModificationFactorRd = value; }
        public double ForceModificationFactorRo { get => _forceModificationFactorRo; set => _forceModificationFactorRo = value; }
        public double MaximumAggregateSize { get => _maximumAggregateSize; set => _maximumAggregateSize = value; }

        private double _forceModificationFactorRd;
        private double _forceModificationFactorRo;
        private double _maximumAggregateSize;

        /// <summary>
        /// Ductile and Default map to High, Moderate maps to Moderate, and every other value maps
        /// to None, including the Unknown the constructor sets. For example, a newly built instance
        /// returns None until ElementType is assigned.
        /// </summary>
        public eElementTypeSubject9 GetElementTypeSubject9()
        {
            if (ElementType == eFrameOverwriteCsa04ElementType.Ductile || ElementType == eFrameOverwriteCsa04ElementType.Default)
            {
                return eElementTypeSubject9.High;
            }
            else if (ElementType == eFrameOverwriteCsa04ElementType.Moderate)
            {
                return eElementTypeSubject9.Moderate;
            }
            else
            {
                return eElementTypeSubject9.None;
            }
        }

        public FrameOverwriteCSA04() :base()
        {
            _elementType = eFrameOverwriteCsa04ElementType.Unknown;
            // The two factors and the aggregate size start as NaN, meaning not supplied.
            _forceModificationFactorRd = double.NaN;
            _forceModificationFactorRo = double.NaN;
            _maximumAggregateSize = double.NaN;
        }
    }

    public class FrameOverwriteCSA94 : FrameOverwrite
    {
        public eFrameOverwriteCsa94ElementType ElementType { get => _elemetType; set => _elemetType = value; }

        private eFrameOverwriteCsa94ElementType _elemetType;

        /// <summary>
        /// Works like the CSA04 mapping, except that Nominal, not Moderate, gives Moderate. Ductile
        /// and Default give High, and anything else, Unknown included, gives None.
        /// </summary>
        public eElementTypeSubject9 GetElementTypeSubject9()
        {
            if(ElementType == eFrameOverwriteCsa94ElementType.Ductile || ElementType == eFrameOverwriteCsa94ElementType.Default)
            {
                return eElementTypeSubject9.High;
            }
            else if(ElementType == eFrameOverwriteCsa94ElementType.Nominal)
            {
                return eElementTypeSubject9.Moderate;
            }
            else
            {
                return eElementTypeSubject9.None;
            }
        }
        public FrameOverwriteCSA94() : base()
        {
            _elemetType = eFrameOverwriteCsa94ElementType.Unknown;
        }
    }
}
