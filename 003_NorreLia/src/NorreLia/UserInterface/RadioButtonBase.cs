/*
 * Base radio button that exposes its checked state as an untyped Value for data binding and
 * validation. Value and BindingProperty both read Checked and write it through To<bool>(), so the
 * three always describe one state. Every checked-state change reaches OnCheckedChanged, whether it
 * comes from a click, from code, or, with AutoCheck on, from another button in the group being
 * checked. OnCheckedChanged raises PropertyChanged for BindingProperty and then ValueChanged.
 * Check always passes here; derived classes override it to validate.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// The debugger shows the control as its Name and current Value, for example (optYes=True).
    /// </summary>
    [DebuggerDisplay("({Name}={Value})")]
    public abstract class RadioButtonBase : System.Windows.Forms.RadioButton, IControl, IBaseControl, INotifyPropertyChanged
    {
        object _Default;
        bool _AllowNull;
        bool _Bind;
        string _Lable;
        public RadioButtonBase()
        {
            _Default = null;
            // Starts as true, so a new radio button allows null until AllowNull is set.
            _AllowNull = true;
            _Bind = true;
            _Lable = string.Empty;
        }
                
        [DefaultValue(null)]
        [Browsable(false)]
        public object Value
        {
            get
            {
                return BindingProperty;
            }
            set
            {
                BindingProperty = value;
            }
        }

        [DefaultValue(null)]
        public object Default
        {
            get
            {
                return _Default;
            }
            set
            {
                _Default = value;
            }
        }

        [DefaultValue(false)]
        public bool AllowNull
        {
            get
            {
                return _AllowNull;
            }
            set
            {
                _AllowNull = value;
            }
        }

        [DefaultValue(true)]
        public bool Bind
        {
            get
            {
                return _Bind;
            }
            set
            {
                _Bind = value;
            }
        }

        public virtual bool Check()
        {
            return true;
        }

        [DefaultValue("")]
        public string Label
        {
            get
            {
                return _Lable;
            }
            set
            {
                _Lable = value;
            }
        }

        ValueChangedEventHandler onValueChanged;
        /// <summary>
        /// Handlers are added without a lock. Each pass reads the delegate list, combines the
        /// handler into it, and stores the result only if the field still holds what was read. If
        /// another thread changed it first, CompareExchange returns the newer list and the loop
        /// retries on that.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add
            {
                var d = onValueChanged;
                ValueChangedEventHandler comparand;

                do
                {
                    comparand = d;
                    d = Interlocked.CompareExchange(ref onValueChanged, (ValueChangedEventHandler)Delegate.Combine(comparand, value), comparand);
                }
                while (d != comparand);
            }
            // The same retry loop is used for removal. Removing a handler that was never added
            // yields the same list, so the swap succeeds and the loop ends after one pass.
            remove
            {
                var d = onValueChanged;
                ValueChangedEventHandler comparand;

                do
                {
                    comparand = d;
                    d = Interlocked.CompareExchange(ref onValueChanged, (ValueChangedEventHandler)Delegate.Remove(comparand, value), comparand);
                }
                while (d != comparand);
            }
        }

        protected virtual void OnValueChanged(ValueChangedArgs e)
        {
            if (onValueChanged != null)
            {
                this.onValueChanged.Invoke(this, e);
            }
        }

        /// <summary>
        /// The base call runs first, so CheckedChanged handlers fire before bindings and
        /// ValueChanged listeners. Naming BindingProperty makes a binding on that property re-read
        /// Checked. ValueChanged carries the new state as a boxed bool.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            OnPropertyChanged("BindingProperty");
            OnValueChanged(new ValueChangedArgs(Value));
        }

        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object BindingProperty
        {
            get
            {
                return Checked;
            }

            set
            {
                // Writing converts with To<bool>(), so the Checked setter gets a bool whatever
                // type the bound source supplies.
                Checked = value.To<bool>();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
