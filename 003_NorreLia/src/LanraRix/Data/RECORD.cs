/*
 * Couple keyed by string with object values, wrapping a fresh Dictionary.
 */
using System.Collections.Generic;

namespace LanraRix.Data
{
    // Couple<string, object>
    public class Record : Couple<string, object>
    {
        public Record() : base(new Dictionary<string, object>()) { }
    }
}
