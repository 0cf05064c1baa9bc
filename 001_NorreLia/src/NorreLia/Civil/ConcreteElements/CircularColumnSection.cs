/*
 * Circular column section whose diameter is twice the inherited Radius, e.g. 0.25 gives 0.5.
 */
namespace NorreLia.Civil.ConcreteElements
{
    public sealed class CircularColumnSection : ColumnSectionBase
    {
        #region PROPERTIES

        public double Diameter => this.Radius * 2;

        public override ColumnShape Shape => ColumnShape.Circle;

        #endregion

    }
}
