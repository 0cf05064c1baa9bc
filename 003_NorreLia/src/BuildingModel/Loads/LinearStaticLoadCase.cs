/*
 * Named load case holding a map from load patterns to numeric factors, plus an initial condition;
 * cases sort by name.
 */
using System;
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class LinearStaticLoadCase : ILoadCase, IComparable
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Each pattern can be a key only once, so adding the same pattern twice throws from
        /// Dictionary.Add. The shown LoadPattern classes don't override Equals, so their keys match
        /// by reference.
        /// </summary>
        private Dictionary<ILoadPattern, double> _loadPatterns;
        public Dictionary<ILoadPattern, double> LoadPatterns
        {
            get { return _loadPatterns; }
            set { _loadPatterns = value; }
        }

        private eLoadCaseInitialCondition _initialCondition;
        public eLoadCaseInitialCondition InitialCondition
        {
            get { return _initialCondition; }
            set { _initialCondition = value; }
        }

        public int CompareTo(object other)
        {
            // A non-ILoadCase argument throws InvalidCastException here, and a null Name on this
            // instance throws NullReferenceException.
            ILoadCase OtherLoadCase = (ILoadCase)other;

            return this.Name.CompareTo(OtherLoadCase.Name);
        }

        public override string ToString()
        {
            // base.ToString gives the full type name, so a case named "Dead" prints as "Dead
            // BuildingModel.Loads.LinearStaticLoadCase".
            return this._name + " " + base.ToString();
        }
        public LinearStaticLoadCase()
        {
            // Starting with an empty dictionary lets callers add patterns without a null check.
            _loadPatterns = new Dictionary<ILoadPattern, double>();
            _initialCondition = eLoadCaseInitialCondition.Unknown;
        }
    }
}
