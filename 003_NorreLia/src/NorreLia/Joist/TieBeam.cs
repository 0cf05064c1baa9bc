/*
 * Holds a joist's tie-beam design: how many tie beams to place, their rebar and width, plus the
 * clipped lines and edge bounds that Panel fills in. Check compares the provided steel area with
 * the required area, and DWG turns the bounds into drawing entities on this same object.
 */
using System.Collections.Generic;

using NorreLia.Civil;

using NorreLia.Application;
using Color = NorreLia.Application.Color;

namespace NorreLia.Joist
{
    public class TieBeam : Entities
    {
        public Line Line
        {
            get
            {
                return _Line;
            }
            // Also assigns the line to Rebar, so the rebar's Length, Weight and RebarWeight follow
            // it.
            set
            {
                _Line = value;
                Rebar.Line = _Line;
            }
        }
        private Line _Line;

        public int Number
        {
            // Example: a joist length of 5 gives 1, and a live load of 400 adds one more, giving
            // 2. At exactly 350 nothing is added.
            get
            {
                var result = 0;

                if (Joist.Length < 4) result = 0;
                else if (Joist.Length < 7) result = 1;
                else result = 2;

                if (Joist.LiveLoad > 350)
                    result++;

                return result;
            }
        }

        public int NumberOfRebar;
        public Rebar Rebar;

        public double Width;

        public readonly Joist Joist;

        public List<Line> LinesInPanel;
        public List<Line> Bounds;

        public TieBeam(Joist joist)
        {
            LinesInPanel = new List<Line>();
            Bounds = new List<Line>();

            this.Joist = joist;
            this.Rebar = new Rebar();
        }

        private double As
        {
            get
            {
                // Below 350 the required area is half of AsHalf. From 350 upward it is AsHalf
                // itself.
                return Joist.LiveLoad < 350 ? Joist.AsHalf / 2 : Joist.AsHalf;
            }
        }

        public double RebarWeight
        {
            get
            {
                return NumberOfRebar * Rebar.Weight;
            }
        }

        private double AsTotal
        {
            get
            {
                return Rebar.Area * NumberOfRebar;
            }
        }

        public bool Check()
        {
            // Uses a strict comparison, so a provided area exactly equal to the required one
            // fails.
            if (AsTotal > As) return true;

            return false;
        }

        public Entities DWG()
        {
            // The bound lines are changed in place, so Bounds ends up holding the recoloured,
            // tagged lines too. Each call adds them to this collection again.
            foreach (var bound in Bounds)
            {
                var line = bound;

                line.Color = Color.Black;

                line.XData["VALDANEX_JOIST_PLAN_TIEBEAM"] = string.Empty;

                this.Add(line);
            }

            return this;
        }

    }
}
