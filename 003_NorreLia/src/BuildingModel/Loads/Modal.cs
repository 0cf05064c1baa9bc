/*
 * Settings bag for a modal load case: mode count bounds, eigen shift frequency, cutoff and
 * tolerance, initial condition, an automatic shift flag and a case type. ResponseSpectrumCase
 * points to one through its ModalCase property. Like the other cases it sorts by name and prints
 * as name plus type name.
 */
using System;

namespace BuildingModel.Loads
{
    public class Modal : ILoadCase, IComparable
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Neither setter checks that MinModes stays at or below MaxModes.
        /// </summary>
        private int _minModes;
        public int MinModes
        {
            get { return _minModes; }
            set { _minModes = value; }
        }

        private int _maxModes;
        public int MaxModes
        {
            get { return _maxModes; }
            set { _maxModes = value; }
        }

        /// <summary>
        /// Numeric fields stay at zero and AllowAutoFrequencyShift stays false until callers set
        /// them.
        /// </summary>
        private double _eigenShiftFrequency;
        public double EigenShiftFrequency
        {
            get { return _eigenShiftFrequency; }
            set { _eigenShiftFrequency = value; }
        }

        private double _eigenCutoff;
        public double EigenCutoff
        {
            get { return _eigenCutoff; }
            set { _eigenCutoff = value; }
        }

        private double _eigenTolerance;
        public double EigenTolerance
        {
            get { return _eigenTolerance; }
            set { _eigenTolerance = value; }
        }

        private eLoadCaseInitialCondition _initialCondition;
        public eLoadCaseInitialCondition InitialCondition
        {
            get { return _initialCondition; }
            set { _initialCondition = value; }
        }

        private bool _allowAutoFrequencyShift;
        public bool AllowAutoFrequencyShift
        {
            get { return _allowAutoFrequencyShift; }
            set { _allowAutoFrequencyShift = value; }
        }

        private eModalCaseType _modalCaseType;
        public eModalCaseType ModalCaseType
        {
            get { return _modalCaseType; }
            set { _modalCaseType = value; }
        }

        public override string ToString()
        {
            return this._name + " " + base.ToString();
        }

        public int CompareTo(object other)
        {
            // Any ILoadCase kind can be compared, so a mixed list of case types sorts by name
            // alone.
            ILoadCase OtherLoadCase = (ILoadCase)other;

            return this.Name.CompareTo(OtherLoadCase.Name);
        }

        public Modal()
        {
            _initialCondition = eLoadCaseInitialCondition.Unknown;
            _modalCaseType = eModalCaseType.Unknown;
        }

    }
}
