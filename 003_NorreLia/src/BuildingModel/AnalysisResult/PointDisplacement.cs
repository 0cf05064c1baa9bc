/*
 * Holds one result record of six doubles (UX, UY, UZ, RX, RY, RZ) tied to a load case, a step
 * number and a step type. It is filled either through the settable properties or all at once by
 * the full constructor. ConvertUnits rewrites values in place, so it is meant to run once after a
 * record is filled; each further call converts the already converted values again.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace BuildingModel.AnalysisResult
{
    public class PointDisplacement : UnitConvertion.IUnitConvertible<PointDisplacement>
    {
        /// <summary>
        /// Backing fields are hidden from debugger views so the debugger shows each value once,
        /// through its property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Loads.ILoadCase _loadCase;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _ux;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _uy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _uz;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _rx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _ry;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _rz;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _stepNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private eStepType _stepType;

        public Loads.ILoadCase LoadCase
        {
            get => _loadCase;
            set => _loadCase = value;
        }

        public double UX
        {
            get => _ux;
            set => _ux = value;
        }

        public double UY
        {
            get => _uy;
            set => _uy = value;
        }

        public double UZ
        {
            get => _uz;
            set => _uz = value;
        }

        public double RX
        {
            get => _rx;
            set => _rx = value;
        }

        public double RY
        {
            get => _ry;
            set => _ry = value;
        }

        public double RZ
        {
            get => _rz;
            set => _rz = value;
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
        /// Leaves every value at its default (null load case, zeros, default step type) for callers
        /// that set properties one by one.
        /// </summary>
        public PointDisplacement()
        {
        }

        /// <summary>
        /// Assigns through the properties in parameter order with no checks, so a null load case or
        /// any double is stored as given.
        /// </summary>
        public PointDisplacement(Loads.ILoadCase loadCase, double ux, double uy, double uz, double rx, double ry, double rz, int stepNumber, eStepType stepType)
        {
            LoadCase = loadCase;
            UX = ux;
            UY = uy;
            UZ = uz;
            RX = rx;
            RY = ry;
            RZ = rz;
            StepNumber = stepNumber;
            StepType = stepType;
        }

        /// <summary>
        /// Only UX, UY and UZ pass through format L; RX, RY and RZ, the load case and the step data
        /// keep their values. Example: after one call UX holds Convert(UX, L), and after a second
        /// call it holds Convert(Convert(UX, L), L).
        /// </summary>
        public void ConvertUnits()
        {
            UX = UnitConvertion.UnitConverter.Convert(UX, eUnitConvertionFormat.L);
            UY = UnitConvertion.UnitConverter.Convert(UY, eUnitConvertionFormat.L);
            UZ = UnitConvertion.UnitConverter.Convert(UZ, eUnitConvertionFormat.L);
        }
    }
}
