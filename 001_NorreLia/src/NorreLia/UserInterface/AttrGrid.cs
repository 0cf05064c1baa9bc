/*
 * Declares two empty subclasses of the WinForms checked list box and combo box, which add no
 * members or behavior.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class RebarCheckedListBox : CheckedListBox
    {
    }

    public class RebarComboBox : ComboBox
    {
    }
}
