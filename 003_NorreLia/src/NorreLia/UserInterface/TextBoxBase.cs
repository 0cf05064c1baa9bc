/*
 * Base text box exposing its text as an object Value through BindingProperty, with extra Default,
 * AllowNull, Bind and Label settings. Every text change raises PropertyChanged for
 * "BindingProperty" and then ValueChanged with the current value, so bindings and value listeners
 * both see each edit. When EmptyOnDisable is set, disabling the box clears its text, and values
 * written while it is disabled are stored as empty. Check passes here; subclasses override it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
 [DebuggerDisplay("({Name}={Value})")]
 public abstract class TextBoxBase : System.Windows.Forms.TextBox, IControl, IBaseControl, INotifyPropertyChanged
 {
  private object _Default;
  private bool _AllowNull;
  private bool _Bind;
  private string _Lable;
  public TextBoxBase() : base()
  {

   _Default = null;
   _AllowNull = false;
   _Bind = true;
   _Lable = string.Empty;
  }
  [Browsable(false)]
  [DefaultValue(null)]
  public object Value
  {
   get => BindingProperty;
   set => BindingProperty = value;
  }
  [DefaultValue(null)]
  public object Default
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
  public virtual bool Check()
  {
   return true;
  }
  [DefaultValue("")]
  public string Label
  {
   get => _Lable;
   set => _Lable = value;
  }
  /// <summary>
  /// Raised after PropertyChanged on every text change, carrying the current Value.
  /// </summary>
  public event ValueChangedEventHandler ValueChanged;
  protected virtual void OnValueChanged(ValueChangedArgs e)
  {
   ValueChanged?.Invoke(this, e);
  }
  protected override void OnTextChanged(EventArgs e)
  {
   base.OnTextChanged(e);
   // The string must match the BindingProperty property name, or bindings on it will not refresh.
   OnPropertyChanged("BindingProperty");
   OnValueChanged(new ValueChangedArgs(Value));
  }
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

  public bool EmptyOnDisable { get; set; } = false;

  protected override void OnEnabledChanged(EventArgs e)
  {
   base.OnEnabledChanged(e);
   if (EmptyOnDisable && !Enabled)
   {
    // Setting Text goes through OnTextChanged, so both change events report the clearing.
    Text = string.Empty;
   }
  }

  public void Empty()
  {
   Text = string.Empty;
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  [DefaultValue(null)]
  public object BindingProperty
  {
   get => Text;
   // The value is stored as its ToString text, so 42 becomes "42"; with EmptyOnDisable set on a
   // disabled box, any value becomes empty.
   set => Text = EmptyOnDisable && !Enabled ? string.Empty : value?.ToString();
  }

  public event PropertyChangedEventHandler PropertyChanged;
  protected virtual void OnPropertyChanged(string propertyName)
  {
   OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
  }
  protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
  {
   PropertyChanged?.Invoke(this, e);
  }
 }
}
