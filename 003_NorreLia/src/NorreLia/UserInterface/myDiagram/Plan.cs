using System.Collections.Generic;
using NorreLia.Geometry;

namespace NorreLia.UserInterface.myDiagram
{
    /// <summary>
    /// The plan outline behind a diagram: its two sides and the axis of each series.
    /// </summary>
    public class Plan
    {
        public readonly Polyline LeftSide;
        public readonly Polyline RightSide;
        public readonly List<Polyline> Axe;

        public Plan(Polyline leftSide, Polyline rightSide, List<Polyline> axe)
        {
            LeftSide = leftSide;
            RightSide = rightSide;
            Axe = axe;
        }
    }
}
