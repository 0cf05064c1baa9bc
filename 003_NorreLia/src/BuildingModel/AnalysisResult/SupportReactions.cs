using BuildingModel.Loads;
using BuildingModel.Structure;
using BuildingModel.UnitConvertion;
using System;
using System.Diagnostics;
using UnitsNet.Units;

namespace BuildingModel.AnalysisResult
{
    /// <summary>
    /// Reaction forces and moments at one supported node for one load case and analysis step,
    /// convertible between unit systems.
    /// </summary>
    public class SupportReactions : IUnitConvertible<SupportReactions>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ILoadCase _loadCase;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Node _node;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Story _story;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _fx;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _fy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _fz;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _mx;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _my;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _mz;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _stepNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private eStepType _stepType;

        public ILoadCase LoadCase { get => _loadCase; set => _loadCase = value; }
        public Node Node { get => _node; set => _node = value; }
        /// <summary>
        /// Story is held alongside Node, so the two references are set independently and are not
        /// checked against each other.
        /// </summary>
        public Story Story { get => _story; set => _story = value; }
        public double FX { get => _fx; set => _fx = value; }
        public double FY { get => _fy; set => _fy = value; }
        public double FZ { get => _fz; set => _fz = value; }
        public double MX { get => _mx; set => _mx = value; }
        public double MY { get => _my; set => _my = value; }
        public double MZ { get => _mz; set => _mz = value; }
        public int StepNumber { get => _stepNumber; set => _stepNumber = value; }
        public eStepType StepType { get => _stepType; set => _stepType = value; }

        //Contructors

        /// <summary>
        /// Create an instance of a SupportReactions class
        /// </summary>
        /// <param name="loadCase"> The case over which the reaction was obtained</param>
        /// <param name="node"> The node of the reaction</param>
        /// <param name="story"> Reference to the story</param>
        /// <param name="fx"> Force in X direction in Newtons (N)</param>
        /// <param name="fy"> Force in Y direction in Newtons (N)</param>
        /// <param name="fz"> Force in Z direction in Newtons (N)</param>
        /// <param name="mx"> Moment in X direction in Newton-meter (N m)</param>
        /// <param name="my"> Moment in Y direction in Newton-meter (N m)</param>
        /// <param name="mz"> Moment in Z direction in Newton-meter (N m)</param>
        /// <param name="stepNumber"> Analysis step number</param>
        /// <param name="stepType"> Analysis step type</param>
        public SupportReactions(ILoadCase loadCase, Node node, Story story, double fx, double fy, double fz, double mx, double my, double mz, int stepNumber, eStepType stepType)
        {
            // Values are stored as given with no unit check, so inputs must already be in newtons
            // and newton-metres as the parameters describe.
            LoadCase = loadCase;
            Node = node;
            Story = story;
            FX = fx;
            FY = fy;
            FZ = fz;
            MX = mx;
            MY = my;
            MZ = mz;
            StepNumber = stepNumber;
            StepType = stepType;
        }


        /// <summary>
        /// Converts in place and is not idempotent: each call converts again, so calling it twice
        /// on the same instance rescales the values twice.
        /// </summary>
        public void ConvertUnits()
        {
            // Forces use the force format; moments below use the length-times-force format, so all
            // six components must stay on their own format.
            FX = UnitConverter.Convert(FX, eUnitConvertionFormat.F);
            FY = UnitConverter.Convert(FY, eUnitConvertionFormat.F);
            FZ = UnitConverter.Convert(FZ, eUnitConvertionFormat.F);
            MX = UnitConverter.Convert(MX, eUnitConvertionFormat.LF);
            MY = UnitConverter.Convert(MY, eUnitConvertionFormat.LF);
            MZ = UnitConverter.Convert(MZ, eUnitConvertionFormat.LF);
        }

        /// <summary>
        /// Not supported for this type; callers wanting a converted copy must copy the values
        /// themselves and then call ConvertUnits on the copy.
        /// </summary>
        public SupportReactions ConvertUnitsAndClone(LengthUnit fromLengthUnit, LengthUnit toLengthUnit, ForceUnit fromForceUnit, ForceUnit toForceUnit, TemperatureUnit fromTempUnit, TemperatureUnit toTempUnit)
        {
            throw new NotSupportedException();
        }
    }
}
