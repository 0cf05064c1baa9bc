/*
 * Holds a beam's bottom and top cover values as a Cover subtype; both start at zero.
 */
namespace NorreLia.Civil.ConcreteElements
{
    public class BeamCover : Cover
    {
        #region CONSTRUCTORS

        public BeamCover()
        {
        }

        #endregion

        #region PROPERTIES

        public double Bottom { get; set; }

        public double Top { get; set; }

        #endregion
    }
}
