/*
 * Named load case with no settings beyond its name. It sorts by name and prints as name plus full
 * type name.
 */
using System;

namespace BuildingModel.Loads
{
    public class NonlinearStagedConstructionLoadCase : ILoadCase, IComparable
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int CompareTo(object other)
        {
            // The cast only needs ILoadCase, so other case kinds compare here too.
            ILoadCase OtherLoadCase = (ILoadCase)other;

            return this.Name.CompareTo(OtherLoadCase.Name);
        }

        public override string ToString()
        {
            return this._name + " " + base.ToString();
        }
    }
}
