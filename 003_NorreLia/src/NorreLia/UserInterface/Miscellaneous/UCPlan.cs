/*
 * An empty UCBase control whose constructor only builds its designer layout.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCPlan : UCBase
    {
        public UCPlan()
        {
            InitializeComponent();
        }
    }
}
