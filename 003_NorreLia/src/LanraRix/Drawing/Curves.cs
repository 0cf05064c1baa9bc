/*
 * A named set of Curve objects that adds nothing to Set except its type.
 */
using LanraRix.Data;

namespace LanraRix.Drawing
{
    public class Curves : Set<Curve>
    {
        public Curves() { }
    }
}
