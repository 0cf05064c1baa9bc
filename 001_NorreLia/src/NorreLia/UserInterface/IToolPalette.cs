using System.Collections.Generic;
using System.Drawing;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Tool palette with command, name, sizes, hosted user controls and a closing notification.
    /// </summary>
    public interface IToolPalette
    {
        string Command { get; set; }

        string Name { get; set; }

        Size MinimumSize { get; set; }

        Size Size { get; set; }

        IEnumerable<IUserControl> UserControls { get; }

        void OnClosing();
    }
}
