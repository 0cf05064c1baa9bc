/*
 * Rectangular beam section whose area comes straight from its Width and Depth.
 */
namespace NorreLia.Civil.ConcreteElements
{
    public sealed class BeamSection : Section
    {
        #region PROPERTIES

        public BeamCover Cover { get; set; }

        public double Width { get; set; }

        public double Depth { get; set; }

        /// <summary>
        /// Unrounded product, e.g. Width 0.3 and Depth 0.5 give 0.15.
        /// </summary>
        public override double Area
        {
            get { return this.Width * this.Depth; }
        }

        #endregion
    }
}
