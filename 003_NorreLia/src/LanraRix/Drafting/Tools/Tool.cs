#region


#endregion

// Namespace

namespace LanraRix.Drafting.Tools
{
    #region Class header

    // Provides tool behavior model.
    public class Tool : Drafting
    {
        /// <summary>
        /// The base class for drafting tools.
        /// </summary>
        public Tool()
        {
        }
    }

    #endregion
}
