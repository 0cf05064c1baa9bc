/*
 * Holds one flag and nine double stress settings, grouped by name into initial, final and
 * sustained stages. Each is public and read-write, with no validation. Until it is set, the flag
 * is false and every double is 0, because the constructor assigns nothing. Nothing in this class
 * reads the flag to choose which doubles apply, so any such choice is made by the code that uses
 * the object.
 */
using System.Runtime.CompilerServices;

namespace BuildingModel.FoundationModel.Codes
{
    public class PrestressData
    {
        /// <summary>
        /// False after construction. Setting the doubles below does not change it, and changing it
        /// does not clear or restore them.
        /// </summary>
        private bool _userDefinedAllowablePTStresses;
        private double _initialStressConcreteStrengthRatioAtTransfer;
        private double _initialStressTopFiberTensileStress;
        private double _initialStressBottomFiberTensileStress;
        private double _initialStressExtremeFiberCompressiveStress;
        /// <summary>
        /// The final group is stored apart from the initial group. Setting a final value never
        /// copies from or overwrites the matching initial value, so each pair must be assigned on
        /// its own.
        /// </summary>
        private double _finalStressConcreteStrengthRatioAtTransfer;
        private double _finalStressTopFiberTensileStress;
        private double _finalStressBottomFiberTensileStress;
        private double _sustainedStressExtremeFiberCompressiveStress;
        /// <summary>
        /// Stored exactly as given. Nothing here keeps it between 0 and 1, so a value of 1.5 or
        /// -0.2 is kept unchanged and passed on to whoever reads it.
        /// </summary>
        private double _sustainedStressFractionOfLiveLoadConsidered;

        /// <summary>
        /// Each accessor is marked NoInlining, which stops the JIT from inlining it into callers.
        /// The behaviour is still a plain field read or write, so NaN, negative or infinite values
        /// pass straight through to readers.
        /// </summary>
        public bool UserDefinedAllowablePTStresses { [MethodImpl(MethodImplOptions.NoInlining)] get => _userDefinedAllowablePTStresses; [MethodImpl(MethodImplOptions.NoInlining)] set => _userDefinedAllowablePTStresses = value; }
        public double InitialStressConcreteStrengthRatioAtTransfer { [MethodImpl(MethodImplOptions.NoInlining)] get => _initialStressConcreteStrengthRatioAtTransfer; [MethodImpl(MethodImplOptions.NoInlining)] set => _initialStressConcreteStrengthRatioAtTransfer = value; }
        public double InitialStressTopFiberTensileStress { [MethodImpl(MethodImplOptions.NoInlining)] get => _initialStressTopFiberTensileStress; [MethodImpl(MethodImplOptions.NoInlining)] set => _initialStressTopFiberTensileStress = value; }
        public double InitialStressBottomFiberTensileStress { [MethodImpl(MethodImplOptions.NoInlining)] get => _initialStressBottomFiberTensileStress; [MethodImpl(MethodImplOptions.NoInlining)] set => _initialStressBottomFiberTensileStress = value; }
        public double InitialStressExtremeFiberCompressiveStress { [MethodImpl(MethodImplOptions.NoInlining)] get => _initialStressExtremeFiberCompressiveStress; [MethodImpl(MethodImplOptions.NoInlining)] set => _initialStressExtremeFiberCompressiveStress = value; }
        public double FinalStressConcreteStrengthRatioAtTransfer { [MethodImpl(MethodImplOptions.NoInlining)] get => _finalStressConcreteStrengthRatioAtTransfer; [MethodImpl(MethodImplOptions.NoInlining)] set => _finalStressConcreteStrengthRatioAtTransfer = value; }
        public double FinalStressTopFiberTensileStress { [MethodImpl(MethodImplOptions.NoInlining)] get => _finalStressTopFiberTensileStress; [MethodImpl(MethodImplOptions.NoInlining)] set => _finalStressTopFiberTensileStress = value; }
        public double FinalStressBottomFiberTensileStress { [MethodImpl(MethodImplOptions.NoInlining)] get => _finalStressBottomFiberTensileStress; [MethodImpl(MethodImplOptions.NoInlining)] set => _finalStressBottomFiberTensileStress = value; }
        public double SustainedStressExtremeFiberCompressiveStress { [MethodImpl(MethodImplOptions.NoInlining)] get => _sustainedStressExtremeFiberCompressiveStress; [MethodImpl(MethodImplOptions.NoInlining)] set => _sustainedStressExtremeFiberCompressiveStress = value; }
        public double SustainedStressFractionOfLiveLoadConsidered { [MethodImpl(MethodImplOptions.NoInlining)] get => _sustainedStressFractionOfLiveLoadConsidered; [MethodImpl(MethodImplOptions.NoInlining)] set => _sustainedStressFractionOfLiveLoadConsidered = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrestressData()
        {
        }
    }

}
