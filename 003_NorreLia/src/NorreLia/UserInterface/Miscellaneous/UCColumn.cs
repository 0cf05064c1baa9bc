using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCColumn : UCBase
    {
    }
}
