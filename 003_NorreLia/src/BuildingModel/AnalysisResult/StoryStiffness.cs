/*
 * Holds one story's stiffness result for a load case and analysis step, with shear, drift and
 * stiffness kept separately for the X and Y directions. Each value sits in a private field behind
 * a plain settable property, and nothing here derives one value from another.
 */
using BuildingModel.Loads;
using System.Diagnostics;

namespace BuildingModel.AnalysisResult
{
    public class StoryStiffness
    {
        /// <summary>
        /// Each backing field is hidden from the debugger so that watch windows list only the
        /// public properties rather than every value twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ILoadCase _loadCase;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _shearX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _driftX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _stiffX;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _shearY;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _driftY;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _stiffY;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _stepNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private eStepType _stepType;

        public ILoadCase LoadCase { get => _loadCase; set => _loadCase = value; }
        public double ShearX { get => _shearX; set => _shearX = value; }
        public double DriftX { get => _driftX; set => _driftX = value; }
        /// <summary>
        /// StiffX is stored on its own, so changing ShearX or DriftX leaves it as it was.
        /// </summary>
        public double StiffX { get => _stiffX; set => _stiffX = value; }
        public double ShearY { get => _shearY; set => _shearY = value; }
        public double DriftY { get => _driftY; set => _driftY = value; }
        public double StiffY { get => _stiffY; set => _stiffY = value; }
        public int StepNumber { get => _stepNumber; set => _stepNumber = value; }
        public eStepType StepType { get => _stepType; set => _stepType = value; }

        //Constructors
        public StoryStiffness() { }
    }
}
