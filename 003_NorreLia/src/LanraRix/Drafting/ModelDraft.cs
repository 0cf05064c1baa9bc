#region


#endregion

// Namespace

namespace LanraRix.Drafting
{
    #region Class header

    // Provides model behaviors to drafting classes.
    public class ModelDraft : Draft
    {
        /// <summary>
        /// Adds nothing to Draft.
        /// </summary>
        public ModelDraft()
        {
        }
    }
    #endregion
}
