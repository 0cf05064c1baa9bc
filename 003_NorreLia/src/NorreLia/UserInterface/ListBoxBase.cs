/*
 * Extends the Windows Forms list box so its selection acts as one bindable value. BindingProperty
 * reads the selected items into a Values and writes a collection back as a new selection,
 * optionally matching dictionary rows to items through ValueMember. Each selection change raises
 * PropertyChanged for BindingProperty and then ValueChanged. Value is a plain alias of
 * BindingProperty.
 */
namespace NorreLia.UserInterface;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
 
[DebuggerDisplay("({Name}={Value})")]
public abstract class ListBoxBase : System.Windows.Forms.ListBox, IControl
{
    #region Construct
    
    private object? _Default;
    private bool _AllowNull;
    private bool _Bind;
    private string _Lable;

    public ListBoxBase()
    {
        // These starting values must stay equal to the DefaultValue attributes on the matching
        // properties, since the designer compares against those attributes to decide what to
        // serialize.
        _Default = null;
        _AllowNull = false;
        _Bind = true;
        _Lable = string.Empty;
    }
    
    #endregion
    #region Properties
    
    
    [DefaultValue(null)]
    public object? Value
    {
        get => BindingProperty;
        set => BindingProperty = value;
    }

    [DefaultValue(null)]
    public object? Default
    {
        get => _Default;
        set => _Default = value;
    }

    [DefaultValue(false)]
    public bool AllowNull
    {
        get => _AllowNull;
        set => _AllowNull = value;
    }

    [DefaultValue(true)]
    public bool Bind
    {
        get => _Bind;
        set => _Bind = value;
    }

    [DefaultValue("")]
    public string Label
    {
        get => _Lable;
        set => _Lable = value;
    }

    #endregion
    #region Event
    
    public event ValueChangedEventHandler? ValueChanged;

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
        // The base call comes first so SelectedIndexChanged subscribers run before the binding
        // notification and ValueChanged; the args carry a freshly read Values of the current
        // selection.
        base.OnSelectedIndexChanged(e);
        OnPropertyChanged(nameof(BindingProperty));
        OnValueChanged(new ValueChangedArgs(Value));
    }
    
    protected virtual void OnValueChanged(ValueChangedArgs e)
    {
        ValueChanged?.Invoke(this, e);
    }

    #endregion
    #region Methods
    
    /// <summary>
    /// Passes unconditionally here; derived controls such as ListBox override it.
    /// </summary>
    public virtual bool Check()
    {
        return true;
    }

    #endregion
    #region Binding
    
    [Browsable(false)]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object BindingProperty
    {
        // Each read builds a new Values from a fresh array of the selected items, so later
        // selection changes do not alter that array.
        get => new Values(SelectedItems.OfType<object>().ToArray());
        set
        {
            // Anything that is not an IEnumerable of objects is ignored; otherwise the current
            // selection is cleared first, so matches replace it.
            if (value is IEnumerable<object> values)
            {
                ClearSelected();

                foreach (var value0 in values)
                {
                    object? select = value0;

                    // With ValueMember set, a dictionary element is matched to the single item
                    // whose ValueMember property prints the same text, e.g. {"Id": 5} selects the
                    // item whose Id.ToString() is "5"; more than one match makes SingleOrDefault
                    // throw, and no match leaves select null. Other elements are looked up as
                    // items directly.
                    if (ValueMember != string.Empty)
                        if (value0 is Dictionary<string, object> dictionary)
                            if (dictionary[ValueMember] is not null)
                                select= Items.Cast<object>().SingleOrDefault(item => item.GetType().GetProperty(ValueMember)!.GetValue(item, null)!.ToString() == dictionary[ValueMember].ToString());
                    
                    if (select is not null)
                    {
                        int index = Items.IndexOf(select);

                        // Objects not present in Items are skipped without error.
                        if (index != -1)
                            SelectedItems.Add(select);
                    }
                }
            }
        }
    }
    
    #endregion
    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler? PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }

    protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        PropertyChanged?.Invoke(this, e);
    }
    #endregion
}
