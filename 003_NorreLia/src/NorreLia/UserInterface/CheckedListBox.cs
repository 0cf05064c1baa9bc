/*
 * Extends the checked list box with an optional three-state click cycle, drag-to-check with
 * modifier keys, and saving and restoring of which items are indeterminate. Value reads and writes
 * the checked items as Values through the base binding, and Indeterminate lists the items whose
 * state is Indeterminate. The settingCheckState flag is set around programmatic state changes and
 * makes OnItemCheck skip the cycle, so those changes land as requested. OnSave stores the
 * indeterminate items under a key built from the control's handle, and OnRun puts them back from
 * that key when an entry is there.
 */
using NorreLia.Data.JSON;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace NorreLia.UserInterface {
  public class CheckedListBox : CheckedListBoxBase, ICustomDataControl {

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _ThreeState;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _MultiSelect;
    private bool mouseIsDown;
    // Set while Value or Indeterminate sets states, so the three-state click cycle leaves them
    // as requested.
    private bool settingCheckState;

    public CheckedListBox() {
      mouseIsDown = false;
      MultiSelect = true;
    }

    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new Values Value {
      get {
        return base.Value as Values;
      }
      set {
        // The base setter first unchecks every item and then checks the given ones. With
        // ThreeState on and no flag, unchecking a Checked item would be cycled to Indeterminate
        // instead of Unchecked. The finally clears the flag even if the setter throws.
        settingCheckState = true;
        try {
          base.Value = value;
        } finally {
          settingCheckState = false;
        }
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [DefaultValue(null)]
    public Values Indeterminate {
      get {
        // Returns a new Values on each read, holding the items whose state is Indeterminate in
        // list order.
        var items = new Values();
        foreach(var item in Values) {
          int i = Values.IndexOf(item);
          var state = GetItemCheckState(i);
          if(state == CheckState.Indeterminate) {
            items.Add(item);
          }
        }
        return items;
      }
      private set {
        // Incoming items are converted with JSONSerializer to the runtime type of the first list
        // item so IndexOf can match them. Unmatched items are skipped, and an empty list does
        // nothing. States of other items are left as they are.
        if(Values.Count > 0) {
          Object firstItem = Values[0];
          Type t = firstItem.GetType();

          foreach(Object item in value) {
            Object _item = JSONSerializer.Deserialize(item, t);
            int index = Values.IndexOf(_item);
            if(index != -1) {
              settingCheckState = true;
              try {
                SetItemCheckState(index, CheckState.Indeterminate);
              } finally {
                settingCheckState = false;
              }
            }
          }
        }
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [DefaultValue(null)]
    public new Values Default {
      get {
        return base.Default as Values;
      }
      set {
        base.Default = value;
      }
    }

    /// <summary>
    /// Collection of items
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ObjectCollection Values {
      get {
        return Items;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    private new ObjectCollection Items {
      get {
        return base.Items;
      }
    }

    [DefaultValue(false)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ThreeState {
      get { return this._ThreeState; }
      set { this._ThreeState = value; }
    }

    public override bool Check() {
      if(Value == null || Value.Count == 0) {
        MessageBox.Warning(UserInterfaceExtention.GetLable(this) + " is not selected");
        return false;
      }
      return base.Check();
    }

    [DefaultValue(true)]
    public bool MultiSelect {
      get { return this._MultiSelect; }
      set { this._MultiSelect = value; }
    }

    protected override void OnMouseDown(MouseEventArgs e) {
      base.OnMouseDown(e);
      mouseIsDown = true;
    }

    protected override void OnMouseUp(MouseEventArgs e) {
      base.OnMouseUp(e);
      mouseIsDown = false;
    }

    protected override void OnMouseMove(MouseEventArgs e) {
      base.OnMouseMove(e);
      // Dragging with the button held sets the state of the item under the pointer: Shift alone
      // unchecks it, Control alone checks it, and any other modifier combination, including
      // Shift+Control, does nothing. This only applies when CheckOnClick is off and MultiSelect is
      // on.
      if(!CheckOnClick && MultiSelect && mouseIsDown) {
        for(int i = 0; i < Values.Count; i++) {
          if(GetItemRectangle(i).Contains(PointToClient(MousePosition))) {
            CheckState? state = null;
            if(ModifierKeys == Keys.Shift) state = CheckState.Unchecked;
            else if(ModifierKeys == Keys.Control) state = CheckState.Checked;
            if(state != null) SetItemCheckState(i, (CheckState)state);
          }
        }
      }
    }
    protected override void OnItemCheck(ItemCheckEventArgs ice) {
      base.OnItemCheck(ice);
      // The cycle replaces the requested new state based on the current one: Unchecked goes to
      // Checked, Checked to Indeterminate, and Indeterminate to Unchecked. For example, clicking a
      // Checked item makes it Indeterminate. base.OnItemCheck has already raised ItemCheck, so its
      // handlers see the requested state, not the cycled one.
      if(ThreeState && !settingCheckState) {
        switch(ice.CurrentValue) {
          case CheckState.Checked:
            ice.NewValue = CheckState.Indeterminate;
            break;
          case CheckState.Indeterminate:
            ice.NewValue = CheckState.Unchecked;
            break;
          case CheckState.Unchecked:
            ice.NewValue = CheckState.Checked;
            break;
        }
      }
    }

    private String saveIndeterminateHandle {
      get {
        // The key is the string returned by GetHandle for this control with "Indeterminate"
        // appended; OnSave and OnRun must build the same key.
        String handle = UserInterfaceExtention.GetHandle(this);
        return handle + "Indeterminate";
      }
    }

    public void OnSave(Parameters parameters) {
      // Writes only when ThreeState is on. OnLoad does nothing, and OnRun reads this entry back.
      if(ThreeState) {
        parameters[saveIndeterminateHandle] = Indeterminate;
      }
    }

    public void OnLoad(Parameters parameters) {
    }

    public void OnRun(Parameters parameters) {
      if(ThreeState) {
        // A missing entry, or one that is not a Values, gives null and leaves the current states
        // alone.
        var _indeterminate = parameters[saveIndeterminateHandle] as Values;
        if(_indeterminate != null) 
          Indeterminate = _indeterminate;
      }
    }
  }
}
