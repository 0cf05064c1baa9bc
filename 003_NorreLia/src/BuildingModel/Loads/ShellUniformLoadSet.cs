/*
 * Named set mapping load patterns to values, created with an empty dictionary. Unlike the load
 * cases it has no ordering and no custom ToString.
 */
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class ShellUniformLoadSet
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Keys are unique, so each pattern carries one value.
        /// </summary>
        private Dictionary<ILoadPattern, double> _loadPatterns;
        public Dictionary<ILoadPattern, double> LoadPatterns
        {
            get { return _loadPatterns; }
            set { _loadPatterns = value; }
        }

        public ShellUniformLoadSet()
        {
            _loadPatterns = new Dictionary<ILoadPattern, double>();
        }
    }
}
