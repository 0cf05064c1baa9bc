using System.Collections.Generic;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Base of the foundation dialogs that work on the slab groups the caller hands over.
    /// </summary>
    public class AdvFondBaseForm : Form
    {
        /// <summary>
        /// Group name to slab titles; the keys fill the group list of the dialog.
        /// </summary>
        public Dictionary<string, string> Groups = new Dictionary<string, string>();
    }
}
