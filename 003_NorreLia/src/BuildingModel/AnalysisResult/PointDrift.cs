/*
 * Pairs two doubles, DriftX and DriftY, with the load case, step number and step type they belong
 * to. Unlike the displacement and force records beside it, it has no unit conversion, so its
 * values stay exactly as passed in.
 */
using System.Diagnostics;

namespace BuildingModel.AnalysisResult
{
    public class PointDrift
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _driftX;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _driftY;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Loads.ILoadCase _loadCase;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _stepNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private eStepType _stepType;

        public double DriftX
        {
            get => _driftX;
            set => _driftX = value;
        }

        public double DriftY
        {
            get => _driftY;
            set => _driftY = value;
        }

        public Loads.ILoadCase LoadCase
        {
            get => _loadCase;
            set => _loadCase = value;
        }

        public int StepNumber
        {
            get => _stepNumber;
            set => _stepNumber = value;
        }

        public eStepType StepType
        {
            get => _stepType;
            set => _stepType = value;
        }

        /// <summary>
        /// This is the only constructor, so every instance must be given all five values; the load
        /// case argument is stored as given, null included.
        /// </summary>
        public PointDrift(double driftX, double driftY, Loads.ILoadCase iload, int stepNumber, eStepType stepType)
        {
            DriftX = driftX;
            DriftY = driftY;
            LoadCase = iload;
            StepNumber = stepNumber;
            StepType = stepType;
        }
    }
}
