/*
 * Subclasses the WinForms PictureBox, and its constructor only calls InitializeComponent.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public partial class PictureBox : System.Windows.Forms.PictureBox
    {
        public PictureBox()
        {
            InitializeComponent();
        }
    }
}
