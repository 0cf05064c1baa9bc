/*
 * A named property container that holds one thickness value and can be stored through the database
 * interface; thickness is not checked.
 */
using NorreLia.Common.Database;
using NorreLia.Common.PropertyContainers;

namespace NorreLia.Core.PropertyContainers
{
    public class AreaSection : PropertyBase, IDBAreaSection
    {
        private double _thickness;
        public double Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                _thickness = value;
            }
        }

        public AreaSection() : base() { }

    }
}
