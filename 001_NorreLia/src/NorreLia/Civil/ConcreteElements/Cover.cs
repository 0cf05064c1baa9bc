/*
 * Abstract base for cover types; declares no members of its own.
 */
namespace NorreLia.Civil.ConcreteElements
{
    public abstract class Cover
    {
        #region CONSTRUCTORS

        public Cover()
        {
        }

        #endregion
    }
}
