/*
 * Wraps the WinForms checkbox so its checked state can be read and written as an untyped object
 * through Value and BindingProperty, which are one and the same value. Every change of Checked,
 * whether from a click or a setter, passes through OnCheckedChanged. That method raises
 * PropertyChanged for BindingProperty and then ValueChanged with the current Value. Default,
 * AllowNull, Bind and Label are only stored; nothing in this class reads them.
 */
using NorreLia.Data;
using NorreLia.UserInterface;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorreLia.UserInterface {
  [DebuggerDisplay("({Name}={Value})")]
  public abstract class CheckBoxBase : System.Windows.Forms.CheckBox, IControl, IBaseControl, INotifyPropertyChanged {

    private object _Default;
    private bool _AllowNull;
    private bool _Bind;
    private string _Lable;

    public CheckBoxBase() {
      _Default = null;
      _AllowNull = true;
      _Bind = true;
      _Lable = string.Empty;
    }

    [DefaultValue(null)]
    [Browsable(false)]
    public object Value {
      get {
        return BindingProperty;
      }
      set {
        BindingProperty = value;
      }
    }

    [DefaultValue(null)]
    public object Default {
      get {
        return _Default;
      }
      set {
        _Default = value;
      }
    }

    [DefaultValue(false)]
    public bool AllowNull {
      get {
        return _AllowNull;
      }
      set {
        _AllowNull = value;
      }
    }

    [DefaultValue(true)]
    public bool Bind {
      get {
        return _Bind;
      }
      set {
        _Bind = value;
      }
    }

    public virtual bool Check() {
      return true;
    }

    [DefaultValue("")]
    public string Label {
      get {
        return _Lable;
      }
      set {
        _Lable = value;
      }
    }

    public event ValueChangedEventHandler ValueChanged;

    protected virtual void OnValueChanged(ValueChangedArgs e) {
      if(ValueChanged != null) 
        ValueChanged(this, e);
    }

    /// <summary>
    /// The base runs first, so CheckedChanged handlers fire before the binding and ValueChanged
    /// notifications, and those notifications carry the state that has already been updated.
    /// </summary>
    protected override void OnCheckedChanged(EventArgs e) {
      base.OnCheckedChanged(e);
      OnPropertyChanged("BindingProperty");
      OnValueChanged(new ValueChangedArgs(Value));
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [DefaultValue(null)]
    public object BindingProperty {
      get {
        return Checked;
      }
      set {
        // Any object is converted with To<Boolean> before it is assigned. Assigning the state the
        // box already has leaves Checked unchanged, so no change notifications fire.
        Checked = value.To<Boolean>();
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName) {
      OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }

    protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) {
      if(PropertyChanged != null)
        PropertyChanged(this, e);
    }

  }
}
