/*
 * Tool strip combo box that, with Strech set, widens to fill the free width of its horizontal
 * strip, sharing it equally with other stretching boxes.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
 public class ToolStripComboBox: System.Windows.Forms.ToolStripComboBox
 {
  public ToolStripComboBox() : base() { }
  public ToolStripComboBox(string  name): base(name) { }
  public bool Strech { get; set; } = false;

  public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
  {
   if (Strech)
   {
    // Items in the overflow and vertical strips keep the default size.
    if (IsOnOverflow || Owner.Orientation == Orientation.Vertical)
     return DefaultSize;
    var availableWidth = Owner.DisplayRectangle.Width;
    // A visible overflow button takes its width and margins out of the room.
    if (Owner.OverflowButton.Visible)
     availableWidth = availableWidth - Owner.OverflowButton.Width - Owner.OverflowButton.Margin.Horizontal;
    // Other items take their width and margin; stretching combo boxes take only margin and share
    // the rest equally.
    var comboBoxes = 0;
    foreach (ToolStripItem item in Owner.Items)
    {
     if (item.IsOnOverflow)
      continue;
     if (item is ToolStripComboBox comboBox && comboBox.Strech)
     {
      comboBoxes++;
      availableWidth -= item.Margin.Horizontal;
     }
     else
      availableWidth = availableWidth - item.Width - item.Margin.Horizontal;
    }
    // For example, a 500-wide strip with a 100-wide button (margins 4) leaves 396; two stretching
    // boxes with margins 4 each leave 388, so each gets 194.
    if (comboBoxes > 1)
     availableWidth /= comboBoxes;
    // The width never drops below the default width.
    if (availableWidth < DefaultSize.Width)
     availableWidth = DefaultSize.Width;
    // Height and other measures come from the base; only the width is replaced.
    var size = base.GetPreferredSize(constrainingSize);
    size.Width = availableWidth;
    return size;
   }
   return base.GetPreferredSize(constrainingSize);
  }
 }
}
