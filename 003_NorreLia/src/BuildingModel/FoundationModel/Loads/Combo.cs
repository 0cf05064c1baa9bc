/*
 * Extends LoadCombination with four independent design flags that callers set after construction.
 * The class adds no logic, so each flag is read back exactly as stored, and a new Combo starts
 * with all four false.
 */
using BuildingModel.Loads;

namespace BuildingModel.FoundationModel.Loads
{
    public class Combo : LoadCombination
    {
        //Output Design
        private bool _designStrength;
        private bool _designServiceInitial;
        private bool _designServiceNormal;
        private bool _designServiceLongTerm;

        #region Public Properties
        public bool DesignStrength { get => _designStrength; set => _designStrength = value; }
        public bool DesignServiceInitial { get => _designServiceInitial; set => _designServiceInitial = value; }
        public bool DesignServiceNormal { get => _designServiceNormal; set => _designServiceNormal = value; }
        public bool DesignServiceLongTerm { get => _designServiceLongTerm; set => _designServiceLongTerm = value; }
        #endregion Public Properties
        #region Constructor
        /// <summary>
        /// The implicit base call runs LoadCombination's parameterless constructor, so inherited
        /// state starts however that constructor leaves it.
        /// </summary>
        public Combo () { }
        #endregion Constructor
    }
}
