/*
 * Holds a set of design settings as plain mutable state: three double values plus references to a
 * beam cover object, a slab cover object and a prestress object. It computes nothing; callers fill
 * it in and read it back.
 */
using System.Runtime.CompilerServices;

namespace BuildingModel.FoundationModel.Codes
{
    public class Code
    {
        private double _phiTension;
        private double _phiCompression;
        private double _phiShear;
        /// <summary>
        /// Starts unset because the constructor assigns nothing, so reading RebarCoverBeam.CoverTop
        /// on a fresh Code throws NullReferenceException. The same holds for _prestressData.
        /// </summary>
        private RebarCoverBeam _rebarCoverBeam;
        private RebarCoverSlab _rebarCoverSlab;
        private PrestressData _prestressData;

        /// <summary>
        /// Every accessor is marked NoInlining, so the JIT calls it as a real method. The get and
        /// set only read or write the field, with no checks.
        /// </summary>
        public double PhiTension { [MethodImpl(MethodImplOptions.NoInlining)] get => _phiTension; [MethodImpl(MethodImplOptions.NoInlining)] set => _phiTension = value; }
        public double PhiCompression { [MethodImpl(MethodImplOptions.NoInlining)] get => _phiCompression; [MethodImpl(MethodImplOptions.NoInlining)] set => _phiCompression = value; }
        public double PhiShear { [MethodImpl(MethodImplOptions.NoInlining)] get => _phiShear; [MethodImpl(MethodImplOptions.NoInlining)] set => _phiShear = value; }
        public RebarCoverBeam RebarCoverBeam { [MethodImpl(MethodImplOptions.NoInlining)] get => _rebarCoverBeam; [MethodImpl(MethodImplOptions.NoInlining)] set => _rebarCoverBeam = value; }
        public RebarCoverSlab RebarCoverSlab { [MethodImpl(MethodImplOptions.NoInlining)] get => _rebarCoverSlab; [MethodImpl(MethodImplOptions.NoInlining)] set => _rebarCoverSlab = value; }
        public PrestressData PrestressData { [MethodImpl(MethodImplOptions.NoInlining)] get => _prestressData; [MethodImpl(MethodImplOptions.NoInlining)] set => _prestressData = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Code()
        {
        }
    }

}
