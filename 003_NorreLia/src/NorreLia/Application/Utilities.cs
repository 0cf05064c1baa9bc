/*
 * Checks whether a numbered utility is enabled by a bit flag.
 */
using System;
using NorreLia.Data;

namespace NorreLia.Application
{
    public class Utilities
    {
        internal Utilities() { }
        public bool Get(int utilityId)
        {
            var lb = Valdanex.Get("ul");
            var key = lb.Two as byte[];
            // The XOR of the first two bytes holds the flags; utilityId n tests bit n-1, so 3
            // tests the value 4.
            var cp = key[0] ^ key[1];
            var flag = Math.Pow(2, utilityId - 1).ToInt();
            return (cp & flag) == flag;
        }
    }

}
