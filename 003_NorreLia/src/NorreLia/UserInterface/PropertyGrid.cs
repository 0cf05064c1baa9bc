/*
 * Extends the Windows Forms property grid to fill its parent, filter listed properties by
 * EditableAttribute(true), and expose the grid's built-in toolbar to callers as ToolStrip.
 */
namespace NorreLia.UserInterface;

using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using NorreLia.Data;

public class PropertyGrid : System.Windows.Forms.PropertyGrid
{        

    public PropertyGrid()
    {
        Dock = DockStyle.Fill;
        BrowsableAttributes = new(new EditableAttribute(true));
        LoadToolStrip();
    }

    #region ToolStrip
    /// <summary>
    /// Set once in the constructor by LoadToolStrip; it refers to the grid's own toolbar, so
    /// changes made through it appear in the grid.
    /// </summary>
    [Category("Appearance")]
    [DisplayName("Toolstrip")]
    [Description("Toolbar object")]
    [Browsable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public ToolStrip ToolStrip
    { get; private set; }

    private void LoadToolStrip()
    {
        var type = typeof(System.Windows.Forms.PropertyGrid);
        // Reads the private ToolStrip field of the base grid by reflection ("toolStrip" in .NET,
        // "toolbar" in Mono); this throws if the grid has none.
        ToolStrip = (ToolStrip)System.Linq.Enumerable.First(type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance), f => typeof(ToolStrip).IsAssignableFrom(f.FieldType)).GetValue(this);
    } 
    #endregion
    
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new DockStyle Dock
    {
        get => base.Dock;
        private set => base.Dock = value;
    }
}
