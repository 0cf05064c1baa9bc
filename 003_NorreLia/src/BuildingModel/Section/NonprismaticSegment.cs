namespace BuildingModel.Section
{
    /// <summary>
    /// One span of a tapered member running from StartSection to EndSection; Length is read
    /// according to LengthType.
    /// </summary>
    public class NonprismaticSegment
    {
        #region Private Variables

        private IFrameSection fwt;
        private IFrameSection fwu;
        private eAbsoluteOtRelative fwv;
        private double fww;
        private eVariation fwx;
        private eVariation fwy;

        #endregion

        #region Public Variables

        public IFrameSection StartSection { get => fwt; set => fwt = value; }
        public IFrameSection EndSection { get => fwu; set => fwu = value; }
        public eAbsoluteOtRelative LengthType { get => fwv; set => fwv = value; }
        public double Length { get => fww; set => fww = value; }
        /// <summary>
        /// Each stiffness axis carries its own variation along the span.
        /// </summary>
        public eVariation EI33Variation { get => fwx; set => fwx = value; }
        public eVariation EI22Variation { get => fwy; set => fwy = value; }

        #endregion
    }
}
