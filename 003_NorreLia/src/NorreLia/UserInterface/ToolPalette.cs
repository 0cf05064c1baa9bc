/*
 * List of palette controls plus layout and command settings, tied to a Document whose Editor it
 * exposes.
 */
using NorreLia.Application;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace NorreLia.UserInterface
{
 public abstract class ToolPalette : List<ToolPaletteUserControl>, IToolPalette
 {
  public ToolPalette() : base() { }

  [DefaultValue(false)]
  [Browsable(false)]
  public NorreLia.Application.Document Document { get; set; }
  /// <summary>
  /// Reads through Document, so Document must be set before Editor is used.
  /// </summary>
  public Editor Editor { get => Document.Editor; }
  /// <summary>
  /// Hides List.Add; only calls made through this type set the control's back-reference.
  /// </summary>
  public new void Add(ToolPaletteUserControl item)
  {
   item.ToolPalette = this;
   base.Add(item);
  }
  public virtual void OnLoad()
  {
  }
  public virtual void OnClosing()
  {
  }

  public string Name { get; set; }
  public Size MinimumSize { get; set; }
  public Size Size { get; set; }
  public string Command { get; set; }

  /// <summary>
  /// Returns only the items that implement IUserControl.
  /// </summary>
  public IEnumerable<IUserControl> UserControls { get => this.ToArray().OfType<IUserControl>(); }
 }
}
