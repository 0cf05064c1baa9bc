/*
 * Holds one record of three doubles F1–F3 and three doubles M1–M3 for a load case, a mode number
 * and a direction value. All of these are set together by the only constructor and can be changed
 * later through the properties. ConvertUnits rewrites the six doubles in place, so it is meant to
 * run once per record; the mode number, direction and load case are never converted.
 */
using System.Diagnostics;

namespace BuildingModel.AnalysisResult
{
    public class ResponseSpectrumBaseReaction : UnitConvertion.IUnitConvertible<ResponseSpectrumBaseReaction>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Loads.ILoadCase _loadCase;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _modeNumber;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private eRSDirection _direction;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _f1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _f2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _f3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _m1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _m2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _m3;

        public Loads.ILoadCase LoadCase
        {
            get => _loadCase;
            set => _loadCase = value;
        }

        public int ModeNumber
        {
            get => _modeNumber;
            set => _modeNumber = value;
        }

        public eRSDirection Direction
        {
            get => _direction;
            set => _direction = value;
        }

        public double F1
        {
            get => _f1;
            set => _f1 = value;
        }

        public double F2
        {
            get => _f2;
            set => _f2 = value;
        }

        public double F3
        {
            get => _f3;
            set => _f3 = value;
        }

        public double M1
        {
            get => _m1;
            set => _m1 = value;
        }

        public double M2
        {
            get => _m2;
            set => _m2 = value;
        }

        public double M3
        {
            get => _m3;
            set => _m3 = value;
        }

        /// <summary>
        /// Takes direction before modeNumber, the reverse of the field order, so positional callers
        /// must keep that order. Values are stored unchecked, so a null load case or any mode
        /// number is kept as given.
        /// </summary>
        public ResponseSpectrumBaseReaction(Loads.ILoadCase loadCase, eRSDirection direction, int modeNumber, double f1, double f2, double f3, double m1, double m2, double m3)
        {
            Direction = eRSDirection.Unknown;
            LoadCase = loadCase;
            ModeNumber = modeNumber;
            Direction = direction;
            F1 = f1;
            F2 = f2;
            F3 = f3;
            M1 = m1;
            M2 = m2;
            M3 = m3;
        }

        /// <summary>
        /// F1–F3 use format F and M1–M3 use format LF, so the two groups can change by different
        /// factors. Example: for a record holding F1 = 10 and M1 = 10, after the call F1 is
        /// Convert(10, F) and M1 is Convert(10, LF), and the two need not be equal.
        /// </summary>
        public void ConvertUnits()
        {
            F1 = UnitConvertion.UnitConverter.Convert(F1, eUnitConvertionFormat.F);
            F2 = UnitConvertion.UnitConverter.Convert(F2, eUnitConvertionFormat.F);
            F3 = UnitConvertion.UnitConverter.Convert(F3, eUnitConvertionFormat.F);
            M1 = UnitConvertion.UnitConverter.Convert(M1, eUnitConvertionFormat.LF);
            M2 = UnitConvertion.UnitConverter.Convert(M2, eUnitConvertionFormat.LF);
            M3 = UnitConvertion.UnitConverter.Convert(M3, eUnitConvertionFormat.LF);
        }
    }
}
