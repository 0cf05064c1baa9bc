/*
 * Shared base for column sections, holding dimensions, cover, rebar patterns and a design-check
 * result. Each subclass supplies Shape, which picks the area formula. That area then feeds
 * RebarPercentage, so the same rounding applies to both.
 */
using System;

namespace NorreLia.Civil.ConcreteElements
{
    public abstract class ColumnSectionBase : Section
    {
        #region PROPERTIES

        public double Depth { get; set; }

        public double Width { get; set; }

        public double Radius { get; set; }

        public ColumnCover Cover { get; set; }

        public ConfinementRebarPattern ConfinementRebarPattern { get; set; }

        public LongitudinalRebarPattern LongitudinalRebarPattern { get; set; }

        public string CheckDesign { get; set; }

        public override double Area
        {
            get
            {
                // Shape is abstract, so the subclass decides which branch runs.
                var isCircle = this.Shape == ColumnShape.Circle;

                var area = 0.0;

                if (!isCircle)
                    area = Math.Round(this.Width * this.Depth, 4);
                else
                    area = Math.Round(Math.PI * Math.Pow(this.Radius, 2), 4);

                // Turns the rounded value into text and parses it back to a double before it is
                // returned.
                var result = Convert.ToDouble(area.ToString());

                return result;
            }
        }

        public bool Ok { get; set; }

        public double RebarPercentage
        {
            get
            {
                // Needs LongitudinalRebarPattern to be set. A zero Area gives infinity or NaN
                // rather than an exception. Example: rebar 0.0024 on area 0.16 gives 1.5.
                var rebarPercentage = Math.Round(100 * (this.LongitudinalRebarPattern.RebarArea / this.Area), 2);

                return rebarPercentage;
            }
        }

        public abstract ColumnShape Shape { get; }

        #endregion
    }
}
