/*
 * Describes one load combination as two weighted sets: load cases with their factors, and other
 * combinations nested inside it with their factors. HasDynamicCase searches both sets and recurses
 * into the nested combinations. CompareTo orders combinations by name. The constructor creates
 * both dictionaries and the design type list, so a new instance can be queried at once. Replacing
 * them with null through the setters makes HasDynamicCase throw.
 */
using System;
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class LoadCombination : IComparable
    {
        private string _name;
        private Dictionary<ILoadCase, double> _loadCaseFactors;
        /// <summary>
        /// Keyed by instance, because LoadCombination does not override Equals or GetHashCode, so
        /// two combinations with the same name are separate keys.
        /// </summary>
        private Dictionary<LoadCombination, double> _comboFactors;
        private eLoadCombinationType _loadCombinationType;
        private List<eLoadCombinationDesignType> _loadCombinationDesignTypes;

        public string Name { get => _name; set => _name = value; }
        public bool HasDynamicCase
        {
            get
            {
                foreach (var lc in LoadCaseFactors.Keys)
                {
                    if (lc is ResponseSpectrumCase) return true;
                }
                foreach (var lc in ComboFactors.Keys)
                {
                    if (lc.HasDynamicCase) return true;
                }
                return false;
            }
        }
        public Dictionary<ILoadCase, double> LoadCaseFactors { get => _loadCaseFactors; set => _loadCaseFactors = value; }
        public Dictionary<LoadCombination, double> ComboFactors { get => _comboFactors; set => _comboFactors = value; }
        public eLoadCombinationType LoadCombinationType { get => _loadCombinationType; set => _loadCombinationType = value; }
        public List<eLoadCombinationDesignType> LoadCombinationDesignTypes { get => _loadCombinationDesignTypes; set => _loadCombinationDesignTypes = value; }

        public int CompareTo(object other)
        {
            // An argument that is not a LoadCombination throws InvalidCastException, and a null
            // Name on either side throws NullReferenceException.
            LoadCombination lComb = (LoadCombination)other;
            return Name.CompareTo(lComb.Name);
        }

        public override string ToString()
        {
            return _name + " " + base.ToString();
        }

        #region Constructor

        public LoadCombination()
        {
            _loadCaseFactors = new Dictionary<ILoadCase, double>();
            _comboFactors = new Dictionary<LoadCombination, double>();
            _loadCombinationDesignTypes = new List<eLoadCombinationDesignType>();
        }
        #endregion
    }
}
