/*
 * Base for rebar layouts: bar counts in two directions, a bar name, and a radius that falls back
 * to a value parsed from the name.
 */
using NorreLia.Data;
using System.Diagnostics;

namespace NorreLia.Civil.ConcreteElements
{
    public abstract class RebarPattern
    {
        public int Direction2 { get; set; }
        public int Direction3 { get; set; }
        public string RebarName { get; set; }

        private double _rebarRadius;
        public RebarPattern()
        {
            _rebarRadius = 0;
        }
        public double RebarRadius
        {
            get
            {
                // A stored radius of zero, whether the default or set later, switches to the name:
                // "20" parses to 20 and gives 20 / 2000 = 0.01.
                if(_rebarRadius == 0)
                {
                    return RebarName.ToDouble() / 2000.0;
                }
                else
                {
                    return _rebarRadius;
                }
            }
            set
            {
                _rebarRadius = value;
            }
        }
    }
}
