/*
 * Circular rebar section sized by diameter, with radius computed as half.
 */
using LanraRix.Data;

namespace LanraRix.Models
{
    public class RebarCircularSection : RebarSection
    {
        public double Diameter { get; set; }

        public double Radius => Diameter / 2.0;
    }
}
