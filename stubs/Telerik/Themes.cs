// Stand-in for the Telerik WinControls theming (Telerik.WinControls.ThemeResolutionService,
// BorderBoxStyle, Telerik.WinControls.Themes), which can't be had here. Only the members the
// project calls. A theme is a name: applying it records the name on the grids of the tree;
// nothing is restyled.
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    public enum BorderBoxStyle
    {
        SingleBorder,
        FourBorders,
        OuterInnerBorders
    }

    public static partial class ThemeResolutionService
    {
        public static void ApplyThemeToControlTree(Control control, string themeName)
        {
            var grid = control as RadGridView;
            if (grid != null)
            {
                grid.ThemeName = themeName;
            }
            foreach (Control child in control.Controls)
            {
                ApplyThemeToControlTree(child, themeName);
            }
        }
    }
}

namespace Telerik.WinControls.Themes
{
    public partial class Office2007SilverTheme
    {
        public string ThemeName
        {
            get { return "Office2007Silver"; }
        }
    }
}
