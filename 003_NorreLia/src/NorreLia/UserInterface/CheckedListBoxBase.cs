/*
 * Wraps the WinForms checked list box so the set of checked items can be read and written as a
 * Values object through Value and BindingProperty. Reading returns the items that are currently
 * checked. Writing unchecks everything and then checks each given item found in the list,
 * converting it first through JSONSerializer when ValueMember is set. Each item check posts a
 * deferred call that raises PropertyChanged for BindingProperty and then ValueChanged. Default,
 * AllowNull, Bind and Label are only stored.
 */
using NorreLia.Data.JSON;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace NorreLia.UserInterface {
  [DebuggerDisplay("({Name}={Value})")]
  public abstract class CheckedListBoxBase : System.Windows.Forms.CheckedListBox, IControl, IBaseControl, INotifyPropertyChanged {

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private Object _Default;
    private Boolean _AllowNull;
    private bool _Bind;
    private string _Lable;

    public CheckedListBoxBase() {
      _AllowNull = false;
      _Bind = true;
      _Lable = string.Empty;
      // Items toggle on the first click instead of needing a selecting click first.
      CheckOnClick = true;
      DisplayMember = string.Empty;
    }

    /// <summary>
    /// CheckOnClick property
    /// </summary>
    [DefaultValue(true)]
    public new bool CheckOnClick {
      get{ return base.CheckOnClick;}
      set{ base.CheckOnClick = value;}
    }

    /// <summary>
    /// Sets every item to the same checked state; the item count is read once, before the loop
    /// starts.
    /// </summary>
    public void SetAllItemsChecked(Boolean value) {
      for(int i = Items.Count, j = 0; j < i; j++) {
        SetItemChecked(j, value);
      }
    }

    [DefaultValue(null)]
    public object Value {
      get {
        return this.BindingProperty;
      }
      set {
        this.BindingProperty = value;
      }
    }

    [DefaultValue(null)]
    public object Default {
      get {
        return this._Default;
      }
      set {
        this._Default = value;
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
        this._Bind = value;
      }
    }

    [DefaultValue("")]
    public string Label {
      get {
        return this._Lable;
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

    protected override void OnItemCheck(ItemCheckEventArgs ice) {
      base.OnItemCheck(ice);
      // ItemCheck fires before the check state is applied, so notification is posted to run
      // afterwards; raising it here would report the old CheckedItems. Posted only once a handle exists.
      if(IsHandleCreated)
        BeginInvoke(new MethodInvoker(onItemChecked));
    }

    /// <summary>
    /// Runs later on the UI thread, after the new state is applied, so Value built from
    /// CheckedItems already includes the change.
    /// </summary>
    private void onItemChecked() {
      OnPropertyChanged("BindingProperty");
      OnValueChanged(new ValueChangedArgs(Value));
    }

    protected override void OnClick(EventArgs e) {
      base.OnClick(e);
    }



    protected override void OnSelectedIndexChanged(EventArgs e) {
      base.OnSelectedIndexChanged(e);
    }

    public virtual bool Check() {
      return true;
    }

    private void reset() {
      // Copies the items into a separate list first, then unchecks each one at the position
      // IndexOf finds for it.
      var items = new List<Object>();
      Items.OfType<Object>().ToList().ForEach(item => items.Add(item));

      foreach(Object item in items) {
        SetItemChecked(Items.IndexOf(item), false);
      }
    }

    [DefaultValue("")]
    public new String DisplayMember {
      get {
        return base.DisplayMember;
      }
      set {
        base.DisplayMember = value;
      }
    }

    [DefaultValue("")]
    public new String ValueMember {
      get {
        return base.ValueMember;
      }
      set {
        base.ValueMember = value;
      }
    }

    [Browsable(false)]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object BindingProperty {
      get {
        // Each read builds a new Values from a new array of CheckedItems, so it is a snapshot
        // rather than a live view.
        Object[] items = CheckedItems.OfType<Object>().ToArray();
        return new Values(items);
      }
      set {
        this.reset();
        // Only IEnumerable<Object> input checks anything; null or any other type leaves every item
        // unchecked after the reset. For example, with items A, B, C, an input holding A and X
        // checks A and ignores X.
        var enumerator = value as System.Collections.Generic.IEnumerable<Object>;
        if(enumerator != null) {
          foreach(Object item in enumerator) {
            Object _item = item;
            // With ValueMember set, each incoming item is converted to the runtime type of the
            // first list item so IndexOf can match it. An empty list skips the conversion, and
            // items that come out null are skipped.
            if(this.ValueMember != string.Empty && Items.Count > 0) {
              Object firstItem = Items[0];
              Type t = firstItem.GetType();
              _item = JSONSerializer.Deserialize(item, t);
            }
            if(_item != null) {
              int index = Items.IndexOf(_item);
              if(index != -1)
                SetItemChecked(index, true);
            }
          }
        }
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
