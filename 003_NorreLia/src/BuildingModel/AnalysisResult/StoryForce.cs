/*
 * Holds one record of six doubles P, VX, VY, T, MX and MY, together with a load case, an
 * eTopBottom location and a step number and type. A record is built either empty and filled
 * through the properties, or in one call by the full constructor. Both constructors start Location
 * at eTopBottom.Unknown, so a record whose location is never supplied reports Unknown.
 * ConvertUnits changes the six doubles in place and leaves the descriptive fields alone, so it
 * should run once per record.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace BuildingModel.AnalysisResult
{
    public class StoryForce : UnitConvertion.IUnitConvertible<StoryForce>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Loads.ILoadCase _loadCase;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private eTopBottom _location;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _p;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _vx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _vy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _t;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _mx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _my;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _stepNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private eStepType _stepType;

        public Loads.ILoadCase LoadCase
        {
            get => _loadCase;
            set => _loadCase = value;
        }

        public eTopBottom Location
        {
            get => _location;
            set => _location = value;
        }

        public double P
        {
            get => _p;
            set => _p = value;
        }

        public double VX
        {
            get => _vx;
            set => _vx = value;
        }

        public double VY
        {
            get => _vy;
            set => _vy = value;
        }

        public double T
        {
            get => _t;
            set => _t = value;
        }

        public double MX
        {
            get => _mx;
            set => _mx = value;
        }

        public double MY
        {
            get => _my;
            set => _my = value;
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
        /// Sets Location to Unknown explicitly rather than leaving it at the enum's default value;
        /// all other fields stay at their defaults until set.
        /// </summary>
        public StoryForce()
        {
            Location = eTopBottom.Unknown;
        }

        /// <summary>
        /// Stores every argument unchecked; Location ends as the passed location, whatever the
        /// Unknown value set first.
        /// </summary>
        public StoryForce(Loads.ILoadCase loadCase, eTopBottom location, double p, double vx, double vy, double t, double mx, double my, int stepNumber, eStepType stepType)
        {
            Location = eTopBottom.Unknown;
            LoadCase = loadCase;
            Location = location;
            P = p;
            VX = vx;
            VY = vy;
            T = t;
            MX = mx;
            MY = my;
            StepNumber = stepNumber;
            StepType = stepType;
        }

        /// <summary>
        /// P, VX and VY go through format F, and T, MX and MY go through format LF, the same split
        /// used for F1–F3 and M1–M3 in the base reaction record. Example: a record with P = 5 and T
        /// = 5 ends with P = Convert(5, F) and T = Convert(5, LF).
        /// </summary>
        public void ConvertUnits()
        {
            P = UnitConvertion.UnitConverter.Convert(P, eUnitConvertionFormat.F);
            VX = UnitConvertion.UnitConverter.Convert(VX, eUnitConvertionFormat.F);
            VY = UnitConvertion.UnitConverter.Convert(VY, eUnitConvertionFormat.F);
            T = UnitConvertion.UnitConverter.Convert(T, eUnitConvertionFormat.LF);
            MX = UnitConvertion.UnitConverter.Convert(MX, eUnitConvertionFormat.LF);
            MY = UnitConvertion.UnitConverter.Convert(MY, eUnitConvertionFormat.LF);
        }
    }
}
