/*
 * Tab control subclass that adds nothing beyond the base constructor.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
 public class TabControl : System.Windows.Forms.TabControl
 {
  public TabControl() : base() { }
 }
}
