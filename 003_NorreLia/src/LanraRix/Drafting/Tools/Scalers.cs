/*
 * Set of Scaler tools. GetPolyline visits each scaler in the set and asks it for its scaled line.
 */
using LanraRix.Drawing;
using LanraRix.Data;
using LanraRix.Geometry.Space2D;

namespace LanraRix.Drafting.Tools
{
    public class Scalers : Set<Scaler>
    {
        public Polyline GetPolyline()
        {
            Polyline polyline = null;
            foreach (Scaler scaler in this)
            {
                Line2D line = scaler.GetScaledLine();

            }

            return polyline;
        }

        public Scalers()
        {
        }
    }
}
