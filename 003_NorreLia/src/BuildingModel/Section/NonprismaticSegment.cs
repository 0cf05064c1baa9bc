/*
 * Holds one segment of a nonprismatic section: the sections at its two ends, a length whose
 * meaning LengthType selects, and how EI33 and EI22 vary along it. It only stores values and
 * checks nothing, so null sections and zero or negative lengths are kept as given.
 */
namespace BuildingModel.Section
{
    public class NonprismaticSegment
    {
        #region Private Variables

        private IFrameSection _startSection;
        private IFrameSection _endSection;
        private eAbsoluteOtRelative _lengthType;
        private double _length;
        private eVariation _ei33Variation;
        private eVariation _ei22Variation;

        #endregion

        #region Public Variables

        public IFrameSection StartSection { get => _startSection; set => _startSection = value; }
        public IFrameSection EndSection { get => _endSection; set => _endSection = value; }
        public eAbsoluteOtRelative LengthType { get => _lengthType; set => _lengthType = value; }
        public double Length { get => _length; set => _length = value; }
        public eVariation EI33Variation { get => _ei33Variation; set => _ei33Variation = value; }
        public eVariation EI22Variation { get => _ei22Variation; set => _ei22Variation = value; }

        #endregion
    }
}
