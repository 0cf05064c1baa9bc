/*
 * A Windows Forms list box base that presents its selected items as one value and raises change
 * notifications. Reading Value or BindingProperty copies the current selection into a Values
 * object. Assigning an enumerable clears the selection and reselects the items that match. An
 * entry matches either as the item itself or, when ValueMember is set, through a dictionary key.
 * Every selection change raises PropertyChanged and then ValueChanged.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace NorreLia.UserInterface
{
    [DebuggerDisplay("({Name}={Value})")]
    public abstract class ListBoxBase : System.Windows.Forms.ListBox, IControl, IBaseControl, INotifyPropertyChanged
    {
        #region IValueProvider-Members

        private object _deafault;
        private bool _allowNull;
        private bool _bind;
        private string _label;

        [DefaultValue(null)]
        public object Value
        {
            get { return BindingProperty; }
            set { BindingProperty = value; }
        }

        [DefaultValue(null)]
        public object Default
        {
            get { return _deafault; }
            set { _deafault = value; }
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

        #endregion

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ValueChangedEventHandler _valueChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private PropertyChangedEventHandler _propertyChangedEvent;

        /// <summary>
        /// These assignments match the DefaultValue attributes above, so the designer treats the
        /// initial state as default and serializes nothing for these properties.
        /// </summary>
        public ListBoxBase()
        {
            Default = null;
            AllowNull = false;
            Bind = true;
            Label = string.Empty;
        }

        #region IValueProvider-Members

        /// <summary>
        ///   Fires, when the current value of this control was changed</summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                // Delegates are immutable, so Combine builds a new one. The loop retries whenever
                // another thread replaced the field between the read and CompareExchange, so a
                // concurrent subscription is not lost.
                ValueChangedEventHandler handler;
                ValueChangedEventHandler original = _valueChangedEvent;

                do
                {
                    handler = original;
                    original = System.Threading.Interlocked.CompareExchange(ref _valueChangedEvent,
                        (ValueChangedEventHandler) Delegate.Combine(handler, value), handler);
                } while (!ReferenceEquals(original, handler));
            }
            remove
            {
                // Same compare-exchange retry as add, using Remove so a concurrent change to the
                // handler list is not overwritten.
                ValueChangedEventHandler handler;
                ValueChangedEventHandler original = _valueChangedEvent;

                do
                {
                    handler = original;
                    original = System.Threading.Interlocked.CompareExchange(ref _valueChangedEvent,
                        (ValueChangedEventHandler) Delegate.Remove(handler, value), handler);
                } while (!ReferenceEquals(original, handler));
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The base call runs first, so SelectedIndexChanged subscribers run before
            // PropertyChanged, and ValueChanged comes last. Value is read at that point, so its
            // args hold a fresh snapshot of the selection.
            base.OnSelectedIndexChanged(e);

            OnPropertyChanged(Reflect.Property(this));
            OnValueChanged(new ValueChangedArgs(Value));
        }

        protected virtual void OnValueChanged(ValueChangedArgs e)
        {
            if (_valueChangedEvent != null)
                _valueChangedEvent(this, e);
        }

        /// <summary>
        /// Always reports valid here; derived controls can override it to add their own validation.
        /// </summary>
        public virtual bool Check()
        {
            return true;
        }

        #endregion

        #region IContol-Members

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(null)]
        public object BindingProperty
        {
            get
            {
                // ToArray copies the selection, so the returned Values is not affected by later
                // selection changes.
                var collection = SelectedItems.OfType<object>().ToArray();

                return new Values(collection);
            }
            set
            {
                // Anything that is not an IEnumerable<object> is ignored. Otherwise the current
                // selection is cleared first, so the entries replace it.
                var values = value as IEnumerable<object>;

                if (values == null)
                    return;

                ClearSelected();

                foreach (object k in values)
                {
                    object v = k;

                    // With ValueMember set, a dictionary entry is matched by string. For example,
                    // {"Id": 5} with ValueMember "Id" selects the item whose Id property gives
                    // "5". If no item matches, v becomes null and the entry is skipped. If two
                    // items match, SingleOrDefault throws. If the dictionary lacks the key, the
                    // indexer throws. Any entry that is not a dictionary is used as the item
                    // itself.
                    if (ValueMember != string.Empty)
                    {
                        var m = k as Dictionary<string, object>;
                        if (m != null && m[ValueMember] != null)
                        {
                            string key = m[ValueMember].ToString();
                            v = Items.Cast<object>().SingleOrDefault(e => e.GetType().GetProperty(ValueMember).GetValue(e, null).ToString() == key);
                        }
                    }

                    if (v != null)
                    {
                        // Entries that are not among Items are ignored rather than added to the
                        // selection.
                        int index = Items.IndexOf(v);

                        if (index != -1)
                        {
                            SelectedItems.Add(v);
                        }
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Uses the same lock-free retry as ValueChanged so that concurrent subscribe and
            // unsubscribe calls do not overwrite each other.
            add
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler original = _propertyChangedEvent;

                do
                {
                    handler = original;
                    original = System.Threading.Interlocked.CompareExchange(ref _propertyChangedEvent,
                        (PropertyChangedEventHandler) Delegate.Combine(handler, value), handler);
                } while (!ReferenceEquals(original, handler));
            }
            remove
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler original = _propertyChangedEvent;

                do
                {
                    handler = original;
                    original = System.Threading.Interlocked.CompareExchange(ref _propertyChangedEvent,
                        (PropertyChangedEventHandler) Delegate.Remove(handler, value), handler);
                } while (!ReferenceEquals(original, handler));
            }
        }

        /// <summary>
        /// Wraps a bare property name in event args and forwards to the overload below, the single
        /// place where PropertyChanged is raised.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // A null field means nobody has subscribed, so the event is not raised.
            if (_propertyChangedEvent != null)
                _propertyChangedEvent(this, e);
        }

        #endregion
    }
}
