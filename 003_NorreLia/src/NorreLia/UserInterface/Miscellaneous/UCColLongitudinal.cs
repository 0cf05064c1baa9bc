using System.Windows.Forms;
using Civil2= NorreLia.Civil;

namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCColLongitudinal : UCBase
    {
    }
}
