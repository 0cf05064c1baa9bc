/*
 * Base load pattern with a name and a self-weight multiplier. Subclasses such as Gravity and
 * Notional add fields, and patterns sort by name.
 */
using System;

namespace BuildingModel.Loads
{
    public class LoadPattern : ILoadPattern, IComparable
    {
        private string _name;
        private double selfWeightMultiplier;

        public double SelfWeightMultiplier
        {
            get { return selfWeightMultiplier; }
            set { selfWeightMultiplier = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int CompareTo(object other)
        {
            // String.CompareTo compares by the current culture, so the sort order can vary with
            // culture. An argument that isn't an ILoadPattern throws on the cast.
            ILoadPattern OtherLoadPattern = (ILoadPattern)other;

            return this.Name.CompareTo(OtherLoadPattern.Name);
        }

        public override string ToString()
        {
            return this._name + " " + base.ToString();
        }
    }
}
