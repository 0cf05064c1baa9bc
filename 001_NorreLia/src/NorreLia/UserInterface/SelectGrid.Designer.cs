using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    partial class SelectGrid
    {
    }
}
