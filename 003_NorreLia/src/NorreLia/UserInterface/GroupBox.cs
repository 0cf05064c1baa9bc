/*
 * Subclasses the standard group box unchanged, only giving it that control's toolbox bitmap.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace NorreLia.UserInterface
{
    [ToolboxBitmap(typeof(System.Windows.Forms.GroupBox))]
    public class GroupBox : System.Windows.Forms.GroupBox
    {
    }
}
