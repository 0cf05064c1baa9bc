/*
 * Event data carrying a single read-only value, fixed when the arguments are constructed.
 */
using System;

namespace NorreLia.UserInterface
{
    public class ValueChangedArgs:EventArgs
    {
        private readonly object _Value;

        public ValueChangedArgs(object value)
        {
            _Value = value;
        }
        
        public object Value => _Value;
    }
}
