/*
 * Narrows the base list box so its value is typed as Values, adds a one-object view of the
 * selection, and exposes the item list under the name Values while hiding Items.
 */
namespace NorreLia.UserInterface;

using System.ComponentModel;

public class ListBox : ListBoxBase
{
    public ListBox()
    {
        
    }
    
    #region Properties
    [Browsable(false)]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Values? Value
    {
        // The cast with as yields null for anything that is not a Values.
        get => base.Value as Values;
        set
        {
            base.Value = value;
        }
    }

        
    public object? SingleValue
    {
        // Reads the first entry of Value, or null when it holds none; the setter wraps one object
        // in a new Values and assigns it through Value.
        get => Value!.Count > 0 ? Value[0] : null;
        set
        {
            Value = new Values(value);
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObjectCollection Values => Items;

    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    private new ObjectCollection Items => base.Items;
        
    #endregion
    #region Methods
    
    public override bool Check()
    {
        // Fails with a warning naming the control when Value is null or the Values collection has
        // no entries; otherwise passes.
        if (Value is null || Values.Count==0)
        {
            MessageBox.Warning($"{this.GetLable()} is not selected");
            return false;
        }
        return true;
    }

    #endregion
}
