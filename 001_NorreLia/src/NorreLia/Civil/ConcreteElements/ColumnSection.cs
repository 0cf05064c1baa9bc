/*
 * Rectangular or square column section with a moment of inertia taken from Width and Depth.
 */
using System;

namespace NorreLia.Civil.ConcreteElements
{
    public sealed class ColumnSection : ColumnSectionBase
    {
        #region PROPERTIES

        /// <summary>
        /// Uses exact double equality, so 0.4 and 0.4000001 count as a rectangle.
        /// </summary>
        public override ColumnShape Shape => this.Depth == this.Width ? ColumnShape.Square : ColumnShape.Rectangle;

        /// <summary>
        /// Width cubed times Depth over 12, rounded to four places; e.g. 0.4 by 0.6 gives 0.0032.
        /// </summary>
        public double MomentOfInertia => Math.Round((Math.Pow(this.Width, 3) * this.Depth) / 12, 4);

        #endregion

    }
}
