/*
 * Holds beam cover distances, two preferred Rebar choices and two tendon values as mutable public
 * state; it computes nothing. A Code instance refers to one of these through its RebarCoverBeam
 * property.
 */
using BuildingModel.Section;
using System.Runtime.CompilerServices;

namespace BuildingModel.FoundationModel.Codes
{
    public class RebarCoverBeam
    {
        /// <summary>
        /// Cover and tendon values are doubles with no unit or range check. An unset value reads as
        /// 0, so a cover of exactly 0 cannot be told apart from one that was never assigned.
        /// </summary>
        private double _coverTop;
        private double _coverBottom;
        /// <summary>
        /// Starts at the default of Rebar because the constructor assigns nothing. Whatever is set
        /// is returned as is by the getter.
        /// </summary>
        private Rebar _preferredBarSizeFlexure;
        private Rebar _preferredBarSizeShear;
        private double _postTensioningTendonTop;
        private double _postTensioningTendonBottom;

        public double CoverTop { [MethodImpl(MethodImplOptions.NoInlining)] get => _coverTop; [MethodImpl(MethodImplOptions.NoInlining)] set => _coverTop = value; }
        public double CoverBottom { [MethodImpl(MethodImplOptions.NoInlining)] get => _coverBottom; [MethodImpl(MethodImplOptions.NoInlining)] set => _coverBottom = value; }
        public Rebar PreferredBarSizeFlexure { [MethodImpl(MethodImplOptions.NoInlining)] get => _preferredBarSizeFlexure; [MethodImpl(MethodImplOptions.NoInlining)] set => _preferredBarSizeFlexure = value; }
        public Rebar PreferredBarSizeShear { [MethodImpl(MethodImplOptions.NoInlining)] get => _preferredBarSizeShear; [MethodImpl(MethodImplOptions.NoInlining)] set => _preferredBarSizeShear = value; }
        public double PostTensioningTendonTop { [MethodImpl(MethodImplOptions.NoInlining)] get => _postTensioningTendonTop; [MethodImpl(MethodImplOptions.NoInlining)] set => _postTensioningTendonTop = value; }
        public double PostTensioningTendonBottom { [MethodImpl(MethodImplOptions.NoInlining)] get => _postTensioningTendonBottom; [MethodImpl(MethodImplOptions.NoInlining)] set => _postTensioningTendonBottom = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RebarCoverBeam()
        {
        }
    }

}
