/*
 * A base class that creates an empty combination list in its constructor. GetLoadCombinations
 * hands back that same list instance, and subclasses pass factor dictionaries to AddNewCombo.
 */
using BuildingModel.Loads;
using System.Collections.Generic;

namespace BuildingModel.LoadCombinations
{
    public abstract class CommonProperties
    {
        protected List<LoadCombination> _loadCombinations;

        public List<LoadCombination> GetLoadCombinations()
        {
            return _loadCombinations;
        }

        protected void AddNewCombo(Dictionary<string, double> nameFactors)
        {
        }

        protected CommonProperties()
        {
            _loadCombinations = new List<LoadCombination>();
        }
    }
}
