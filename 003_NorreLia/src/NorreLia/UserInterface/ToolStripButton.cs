/*
 * Tool strip button subclass that adds nothing beyond the base constructor.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
 public class ToolStripButton : System.Windows.Forms.ToolStripButton
 {
  public ToolStripButton() : base() { }
 }
}
