#region


#endregion

// Namespace

namespace LanraRix.Drafting
{
    #region Class header

    // Provides element behaviors to drafting classes.
    public class Element : ModelDraft
    {
        /// <summary>
        /// Sits at the end of the Draft, ModelDraft, Element chain.
        /// </summary>
        public Element()
        {
        }
    }
    #endregion
}
