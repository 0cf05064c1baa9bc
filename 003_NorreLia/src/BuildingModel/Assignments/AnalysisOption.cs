/*
 * Holds the settings for a structural analysis run: six degree-of-freedom flags, the mode count
 * and analysis type, eigen solver parameters, Ritz starting vectors and P-Delta options with
 * per-load-pattern factors. The constructor sets the type to Unknown, clears the Ritz and P-Delta
 * flags and creates both collections empty, so callers can add to them without a null check.
 * HasAllActiveDegrees derives a single answer from the six flags. The constructor leaves the other
 * numeric and flag values at their defaults of zero or false.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BuildingModel.Loads;

namespace BuildingModel.Assignments
{
    // ReSharper disable InconsistentNaming
    public class AnalysisOption
    {
        /// <summary>
        /// The six degree-of-freedom flags are not set by the constructor, so they all start false
        /// and HasAllActiveDegrees is false on a new instance.
        /// </summary>
        public bool UXdof { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool UYdof { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool UZdof { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool RXdof { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool RYdof { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool RZdof { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Starts at 0 because the constructor does not assign it.
        /// </summary>
        public int NumberOfModes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public eAnalysisType AnalysisType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool IncludeVectors { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool DynamicChecked { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The eigen shift, cutoff and tolerance all stay 0.0 until a caller sets them.
        /// </summary>
        public double EigenFrequencyShift { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double EigenCutoffFrequency { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double EigenRelativeTolerance { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool EigenIncludeResidualMassModes { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool RitzAccelX { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool RitzAccelY { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool RitzAccelZ { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Created empty by the constructor; entries are plain strings.
        /// </summary>
        public List<string> RitzLoadVectors { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool PDeltaChecked { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool PDeltaIterative { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double PDeltaRelativeTolerance { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Typed as double even though it holds an iteration count.
        /// </summary>
        public double PDeltaMaximumIteration { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Dictionary.Add throws if the same pattern key is added twice, while indexer assignment
        /// replaces the earlier factor.
        /// </summary>
        public Dictionary<ILoadPattern, double> PDeltaLoadFactors { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public bool HasAllActiveDegrees
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True only when all six flags are set; for example, all translations on but RZdof
                // off gives false.
                if (UXdof && UYdof && UZdof && RXdof && RYdof && RZdof) return true;
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnalysisOption()
        {

            // Unknown means no analysis type has been chosen yet.
            this.AnalysisType = eAnalysisType.Unknown;

            this.RitzAccelX = false;
            this.RitzAccelY = false;
            this.RitzAccelZ = false;
            this.RitzLoadVectors = new List<string>();
            this.PDeltaChecked = false;
            this.PDeltaIterative = false;
            // Started empty so P-Delta factors can be added per pattern straight away.
            this.PDeltaLoadFactors = new Dictionary<ILoadPattern, double>();
        }
    }
    // ReSharper restore InconsistentNaming
}
