/*
 * Control holding a reference back to its owning palette.
 */
using NorreLia.Data;

namespace NorreLia.UserInterface
{
 public class ToolPaletteUserControl : UserControl
 {
  public ToolPaletteUserControl() : base() { }
  public ToolPalette ToolPalette { get; internal set; }

 }
}
