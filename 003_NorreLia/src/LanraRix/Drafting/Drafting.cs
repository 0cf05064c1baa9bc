#region

using LanraRix.Data;

#endregion

// Namespace

namespace LanraRix.Drafting
{
    #region Class header

    // Provides base structure to drafting classes.
    public class Drafting : Atom
    {
        /// <summary>
        /// The root of the drafting and tool types.
        /// </summary>
        public Drafting()
        {
        }
    }

    #endregion
}
