/*
 * Set of Record items, each instance wrapping a fresh empty List<Record>.
 */
using System.Collections.Generic;

namespace LanraRix.Data
{
    // List<Record>
    public class Records : Set<Record>
    {
        public Records() : base(new List<Record>()) { }
    }
}
