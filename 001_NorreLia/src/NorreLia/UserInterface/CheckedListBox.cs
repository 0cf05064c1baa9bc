/*
 * A checked list box whose items double as its value list, with an optional three-state mode in
 * which user clicks cycle an item Unchecked, Checked, Indeterminate, then Unchecked again. The
 * settingCheckState flag marks check changes made by code so that OnItemCheck leaves them as
 * requested. The mouse handlers let the user hold a button and drag across items while pressing
 * Shift or Control to uncheck or check them. In three-state mode, OnSave stores the indeterminate
 * items under a per-control key and OnRun restores them through the private Indeterminate setter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using NorreLia.Data.JSON;
namespace NorreLia.UserInterface {
    public class CheckedListBox : CheckedListBoxBase, ICustomDataControl {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public new Values Value {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Value as Values;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // The flag is raised for the whole base assignment so that any OnItemCheck raised
                // during it returns early instead of cycling the new state.
                settingCheckState = true;
                try {
                    base.Value = value;
                } finally {
                    settingCheckState = false;
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool settingCheckState;
        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Values Indeterminate {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Builds a fresh collection on every read, in the order of Values. Because IndexOf
                // is used, each duplicate item reports the state of its first copy.
                Values values = new Values();
                System.Collections.IEnumerator enumerator = Values.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        object item = enumerator.Current;
                        if (GetItemCheckState(Values.IndexOf(item)) == CheckState.Indeterminate) {
                            values.Add(item);
                        }
                    }
                } finally {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null) disposable.Dispose();
                }
                return values;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set {
                // Null input or an empty list does nothing. Items already indeterminate stay so,
                // because this only adds states and never clears them.
                if (value != null && Values.Count > 0) {
                    Type type = Values[0].GetType();
                    foreach (object item in value) {
                        // Each stored entry is passed to JSONSerializer.Deserialize with the type
                        // of the first list item, then looked up. An entry with no match (-1) is
                        // skipped.
                        int i = Values.IndexOf(JSONSerializer.Deserialize(item, type));
                        if (i != -1) {
                            // Without the flag, OnItemCheck in three-state mode would turn this
                            // request into a different state.
                            settingCheckState = true;
                            try {
                                SetItemCheckState(i, CheckState.Indeterminate);
                            } finally {
                                settingCheckState = false;
                            }
                        }
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool threeState;
        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Values Default {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return base.Default as Values;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                base.Default = value;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.CheckedListBox.ObjectCollection Values {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ValuesInternal; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Windows.Forms.CheckedListBox.ObjectCollection ValuesInternal {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((System.Windows.Forms.CheckedListBox)this).Items; }
        }
        [DefaultValue(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ThreeState {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return threeState; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { threeState = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Check() {
            // A null or empty selection fails with a warning. Otherwise the base check decides.
            if (Value != null && Value.Count > 0) {
                return base.Check();
            }
            MessageBox.Warning(UserInterfaceExtention.GetLable(this) + Loc.Localization.GetString(10692));
            return false;
        }
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool multiSelect = true;
        /// <summary>
        /// True only between mouse down and mouse up, so a drag sets check states only while a
        /// button is held.
        /// </summary>
        bool needOnItemCheckUpdate;
        [DefaultValue(true)]
        public bool MultiSelect {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return multiSelect; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { multiSelect = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            needOnItemCheckUpdate = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            needOnItemCheckUpdate = false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // Drag checking needs CheckOnClick off, MultiSelect on and a button held down.
            if (!CheckOnClick && MultiSelect && needOnItemCheckUpdate) {
                for (int i = 0; i < this.Values.Count; i++) {
                    // On each move, every item's rectangle is tested against the current cursor
                    // position, so each item passed over is updated.
                    if (GetItemRectangle(i).Contains(PointToClient(Control.MousePosition))) {
                        CheckState? checkState = null;
                        // Modifiers are compared for equality, so Shift and Control pressed
                        // together match neither case and nothing changes.
                        if (ModifierKeys == Keys.Shift) {
                            checkState = new CheckState?(CheckState.Unchecked);
                        } else if (ModifierKeys == Keys.Control) {
                            checkState = new CheckState?(CheckState.Checked);
                        }
                        if (checkState.HasValue)
                            SetItemCheckState(i, checkState.Value);
                    }
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnItemCheck(ItemCheckEventArgs ice) {
            base.OnItemCheck(ice);
            // In two-state mode, and for changes made by code, the base behaviour stands.
            if (!ThreeState || settingCheckState)
                return;
            // Each user click moves one step along the cycle. For example, clicking a Checked item
            // gives Indeterminate, and clicking again gives Unchecked.
            switch (ice.CurrentValue) {
                case CheckState.Unchecked:
                    ice.NewValue = CheckState.Checked;
                    break;
                case CheckState.Checked:
                    ice.NewValue = CheckState.Indeterminate;
                    break;
                case CheckState.Indeterminate:
                    ice.NewValue = CheckState.Unchecked;
                    break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetIndeterminateKey() {
            // The key is the control's handle as a string followed by a localized suffix. If the
            // handle is not a string, `as` yields null and only the suffix remains.
            return (UserInterfaceExtention.GetHandle(this) as string) + Loc.Localization.GetString(10728);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnSave(Parameters parameters) {
            bool flag = ThreeState;
            if (!flag) {
                return;
            }
            // Nothing is saved in two-state mode, so OnRun finds no indeterminate entry unless one
            // was stored before.
            parameters[GetIndeterminateKey()] = Indeterminate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnLoad(Parameters parameters) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnRun(Parameters parameters) {
            bool flag = ThreeState;
            if (!flag) {
                return;
            }
            // A missing entry, or one that is not a Values, leaves the current check states as
            // they are.
            Values item = parameters[GetIndeterminateKey()] as Values;
            if (item != null) {
                Indeterminate = item;
            }
        }
    }
}
