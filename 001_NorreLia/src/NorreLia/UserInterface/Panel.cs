/*
 * Subclasses the WinForms Panel, and its constructor only calls InitializeComponent.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public partial class Panel : System.Windows.Forms.Panel
    {
        public Panel()
        {
            InitializeComponent();
        }
    }
}
