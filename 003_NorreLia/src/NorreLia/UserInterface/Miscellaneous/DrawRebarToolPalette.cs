/*
 * Builds a fixed 250 by 500 palette named "Draw Rebar" that holds one DrawRebarUC and passes
 * itself in, so the control can reach the palette's document.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NorreLia.Civil;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class DrawRebarToolPalette : ToolPalette
    {
        private readonly DrawRebarUC DrawRebarUserControl;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawRebarToolPalette()
        {
            base.Name = "Draw Rebar";
            base.MinimumSize = new Size(250, 500);
            base.Size = new Size(250, 500);
            // The control is created with its parent before it is added to the palette.
            this.DrawRebarUserControl = new DrawRebarUC(this);
            base.Add(this.DrawRebarUserControl);
            this.DrawRebarUserControl.Dock = DockStyle.None;
        }
    }
}
