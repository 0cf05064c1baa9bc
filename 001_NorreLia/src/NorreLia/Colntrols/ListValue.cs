/*
 * Pairs a display text with an arbitrary object value; a new instance starts with empty text and a
 * null value.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using NorreLia.Civil.ConcreteElements;

namespace NorreLia.Colntrols
{
    public class ListValue
    {
        public ListValue()
        {
           
            Display = "";
            Value = null;
        }
        public string Display { get; set; }
        public Object Value { get; set; }
    }
}
