/*
 * A checked list box whose value is the set of its checked items. Reading Value or BindingProperty
 * wraps a snapshot of CheckedItems in a Values object. Writing it clears every check, then checks
 * each matching item from an enumerable; when ValueMember is set, each incoming value is first
 * converted with JSONSerializer. When an item's check state changes, OnItemCheck queues a
 * PropertyChanged and then a ValueChanged notification through BeginInvoke, so both see the new
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NorreLia.Data.JSON;

namespace NorreLia.UserInterface
{
    [DebuggerDisplay("({Name}={Value})")]
    public abstract class CheckedListBoxBase : System.Windows.Forms.CheckedListBox, IControl, IBaseControl, INotifyPropertyChanged
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _default;

        private bool _allowNull;
        private bool _bind;
        private string _label;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ValueChangedEventHandler _valueChangedEventHandler;

        /// <summary>
        /// CheckOnClick is set to true so one click toggles an item, matching the DefaultValue
        /// declared on the CheckOnClick property.
        /// </summary>
        public CheckedListBoxBase()
        {
            _label = String.Empty;
            _allowNull = false;
            _bind = true;
            DisplayMember = String.Empty;
            CheckOnClick = true;
        }

        /// <summary>
        /// Redeclared only to attach a designer default of true that agrees with the constructor.
        /// </summary>
        [DefaultValue(true)]
        public bool CheckOnClick
        {
            get { return base.CheckOnClick; }
            set { base.CheckOnClick = value; }
        }

        /// <summary>
        /// Each SetItemChecked call goes through the ItemCheck path, so once the handle exists this
        /// can queue one deferred notification per item.
        /// </summary>
        public void SetAllItemsChecked(bool value)
        {
            var count = Items.Count;

            for (var index = 0; index < count; index++)
            {
                SetItemChecked(index, value);
            }
        }

        /// <summary>
        /// Value is a plain alias; both directions go through BindingProperty.
        /// </summary>
        [DefaultValue(null)]
        public object Value
        {
            get
            {
                return BindingProperty;
            }
            set { BindingProperty = value; }
        }

        [DefaultValue(null)]
        public object Default
        {
            get { return _default; }
            set { _default = value; }
        }

        [DefaultValue(false)]
        public bool AllowNull
        {
            get { return _allowNull; }
            set { _allowNull = value; }
        }

        [DefaultValue(true)]
        public bool Bind
        {
            get { return _bind; }
            set { _bind = value; }
        }

        [DefaultValue("")]
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                ValueChangedEventHandler previousHandler;
                ValueChangedEventHandler handler;

                // Lock-free subscribe: combine with the current list and publish only if the field
                // still holds that list, otherwise retry. With two concurrent adds, one
                // CompareExchange fails and loops with the fresh list, so neither handler is lost.
                do
                {
                    previousHandler = _valueChangedEventHandler;
                    handler = (ValueChangedEventHandler) Delegate.Combine(previousHandler, value);
                } while (previousHandler !=
                         Interlocked.CompareExchange(ref _valueChangedEventHandler, handler, previousHandler));
            }

            remove
            {
                ValueChangedEventHandler previousHandler;
                ValueChangedEventHandler handler;

                // Same retry loop for unsubscribing; Delegate.Remove gives back the list unchanged
                // when the handler was never added.
                do
                {
                    previousHandler = _valueChangedEventHandler;
                    handler = (ValueChangedEventHandler) Delegate.Remove(previousHandler, value);
                } while (previousHandler !=
                         Interlocked.CompareExchange(ref _valueChangedEventHandler, handler, previousHandler));
            }
        }

        protected virtual void OnValueChanged(ValueChangedArgs e)
        {
            if (_valueChangedEventHandler != null)
                _valueChangedEventHandler(this, e);
        }

        /// <summary>
        /// ItemCheck fires before the checked state is updated, so reading Value here would still
        /// return the old set. BeginInvoke defers the notifications until the message loop runs
        /// again, after the new state is in CheckedItems; this needs a created handle, so nothing
        /// is raised before the handle exists.
        /// </summary>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (!IsHandleCreated)
                return;
            BeginInvoke(new MethodInvoker(() =>
            {
                // The notification name comes from the string resource call; PropertyChanged is
                // raised before ValueChanged.
                OnPropertyChanged(Resources2.Strings.o5WcDVaajB(9536));
                // By the time this deferred call runs, Value reflects the new check state.
                OnValueChanged(new ValueChangedArgs(Value));
            }));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Always true in this class; subclasses can override it to validate.
        /// </summary>
        public virtual bool Check()
        {
            return true;
        }

        /// <summary>
        /// Unchecks every item, looking each one up by its index through Items.IndexOf on a copied
        /// list of the items.
        /// </summary>
        private void UpdateCheckedListBox()
        {
            var items = new List<object>();

            Items.OfType<object>().ToList().ForEach(item => items.Add(item));

            foreach (var item in items)
            {
                SetItemChecked(Items.IndexOf(item), false);
            }
        }

        /// <summary>
        /// Hides the base property with a string-typed one whose designer default is the empty
        /// string the constructor assigns.
        /// </summary>
        [DefaultValue("")]
        public new string DisplayMember
        {
            get { return (string) base.DisplayMember; }
            set { base.DisplayMember = value; }
        }

        [DefaultValue("")]
        public new string ValueMember
        {
            get { return (string) base.ValueMember; }
            set { base.ValueMember = value; }
        }

        /// <summary>
        /// Hidden from the designer and serialization, because the value is computed from the check
        /// state.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(null)]
        public object BindingProperty
        {
            get
            {
                // Items come in CheckedItems order, and each get builds a new Values object.
                var items = (from object checkedItems in CheckedItems select checkedItems).ToArray();

                return new Values(items);
            }
            set
            {
                // Clearing first makes the setter replace rather than add. For example, with A and
                // B checked, setting [C] leaves only C checked.
                UpdateCheckedListBox();

                // A null or non-enumerable value therefore leaves nothing checked. A string is not
                // an IEnumerable<object>, so it also ends up here with nothing checked.
                var values = value as IEnumerable<object>;

                if (values == null)
                    return;

                foreach (var propertyValue in values)
                {
                    object item;

                    item = propertyValue;

                    // Incoming values are converted to the runtime type of the first item, so
                    // matching assumes every item shares that type.
                    if (ValueMember != String.Empty && Items.Count > 0)
                    {
                        var type = Items[0].GetType();
                        item = JSONSerializer.Deserialize(propertyValue, type);
                    }

                    if (item == null)
                        continue;

                    var index = Items.IndexOf(item);

                    // Values with no equal entry in Items are ignored.
                    if (index != -1)
                    {
                        SetItemChecked(index, true);
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Raised only when someone is subscribed; the name overload above wraps it in
            // PropertyChangedEventArgs.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
