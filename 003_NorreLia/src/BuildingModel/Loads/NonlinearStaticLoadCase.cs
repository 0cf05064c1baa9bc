/*
 * Named load case pairing load patterns with factors, like the linear static case but without an
 * initial condition.
 */
using System;
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class NonlinearStaticLoadCase : ILoadCase, IComparable
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The setter accepts null. Only the constructor guarantees a non-null dictionary, and
        /// callers reading LoadPatterns rely on that.
        /// </summary>
        private Dictionary<ILoadPattern, double> _loadPatterns;
        public Dictionary<ILoadPattern, double> LoadPatterns
        {
            get { return _loadPatterns; }
            set { _loadPatterns = value; }
        }

        public int CompareTo(object other)
        {
            ILoadCase OtherLoadCase = (ILoadCase)other;

            return this.Name.CompareTo(OtherLoadCase.Name);
        }

        public override string ToString()
        {
            // For example, a case named "Push" prints as "Push
            // BuildingModel.Loads.NonlinearStaticLoadCase".
            return this._name + " " + base.ToString();
        }
        public NonlinearStaticLoadCase()
        {
            _loadPatterns = new Dictionary<ILoadPattern, double>();
        }
    }
}
