/*
 * Table layout panel subclass that adds nothing beyond the base constructor.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
 public class TableLayoutPanel: System.Windows.Forms.TableLayoutPanel
 {
  public TableLayoutPanel() : base() { }
 }
}
