/*
 * Turns the Windows Forms checkbox into a bindable control whose value is its Checked state,
 * exposed as object. Value and BindingProperty both read and write Checked, and writes pass
 * through To<bool>. A real change raises CheckedChanged, and the OnCheckedChanged override then
 * raises PropertyChanged for "Value" followed by ValueChanged with the new value. Default,
 * AllowNull, Bind and Label are stored settings with no logic in this class. Check always passes
 * here, and subclasses override it.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface
{
    [DebuggerDisplay("({Name}={Value})")]   // This makes debugging much more easier.
    public abstract class CheckBoxBase : System.Windows.Forms.CheckBox, IControl, IBaseControl, INotifyPropertyChanged
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CheckBoxBase()
        {
            _Default   = null;
            _AllowNull = true;
            _Bind      = true;
            _Label     = string.Empty;

            // Runs after the fields are set, so the control already holds its settings when this
            // call is made.
            this.SkinMode();
        }

        [DefaultValue(null)]
        [Browsable(false)]
        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return BindingProperty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { BindingProperty = value; }
        }
        [DefaultValue(null)]
        public object Default
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return _Default; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{ _Default = value; }
        }   object _Default;
        [DefaultValue(false)]
        public bool AllowNull
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return _AllowNull; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{ _AllowNull = value; }
        }   private bool _AllowNull;
        [DefaultValue(true)]
        public bool Bind
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return _Bind; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{ _Bind = value; }
        }   private bool _Bind;
        /// <summary>
        /// This base rule accepts every state; CheckBox overrides it to require a tick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Check()
        {
            return true;
        }
        [DefaultValue("")]
        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return _Label; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{ _Label = value; }
        }   string _Label;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        ValueChangedEventHandler PvaluChanged;
        public event ValueChangedEventHandler ValueChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // This is a lock-free add. The code combines the new handler with a snapshot and
                // publishes the result only if the field still holds that snapshot. Otherwise
                // CompareExchange returns the newer delegate and the loop retries with it.
                // Example: threads A and B both read null, and A publishes its handler first. B's
                // exchange then fails and returns A's delegate, so B combines onto that and both
                // handlers stay subscribed.
                ValueChangedEventHandler Lhandler, Newer, Original;
                Lhandler = PvaluChanged;
                Newer = null;
                while (true)
                {
                    Original = Lhandler;
                    Newer = (ValueChangedEventHandler)Delegate.Combine(Original, value);
                    Lhandler = System.Threading.Interlocked.CompareExchange(ref PvaluChanged, Newer, Original);
                    if ((object)Lhandler == (object)Original) break;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Same retry loop with Delegate.Remove. Removing a handler that is not in the list
                // returns the delegate unchanged, so the exchange succeeds at once.
                ValueChangedEventHandler Lhandler, Newer, Original;
                Lhandler = PvaluChanged;
                Newer = null;
                while (true)
                {
                    Original = Lhandler;
                    Newer = (ValueChangedEventHandler)Delegate.Remove(Original, value);
                    Lhandler = System.Threading.Interlocked.CompareExchange(ref PvaluChanged, Newer, Original);
                    if ((object)Lhandler == (object)Original) break;
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnValueChanged(ValueChangedArgs e)
        {
            // Handlers receive this control as the sender and the args built by OnCheckedChanged.
            if (PvaluChanged != null) PvaluChanged(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnCheckedChanged(EventArgs e)
        {
            // The base call comes first, so CheckedChanged subscribers run before
            // PropertyChanged("Value") and then ValueChanged. ValueChanged reads Value after
            // Checked already holds its new state.
            base.OnCheckedChanged(e);
            OnPropertyChanged("Value");
            OnValueChanged(new ValueChangedArgs(Value));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(null)]
        public object BindingProperty
        {
            // Returns Checked boxed. An Indeterminate CheckState reads as true, because Checked is
            // true for both Checked and Indeterminate.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return Checked; }
            // Writing the current value leaves Checked unchanged, so CheckedChanged,
            // PropertyChanged and ValueChanged do not fire.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{ Checked = value.To<bool>(); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        private PropertyChangedEventHandler PpropertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Same compare-and-swap retry loop as the ValueChanged accessors, applied to the
                // PropertyChanged delegate.
                PropertyChangedEventHandler Lhandler, Newer, Original;
                Lhandler = PpropertyChanged;
                Newer = null;
                while (true)
                {
                    Original = Lhandler;
                    Newer = (PropertyChangedEventHandler)Delegate.Combine(Original, value);
                    Lhandler = System.Threading.Interlocked.CompareExchange(ref PpropertyChanged, Newer, Original);
                    if ((object)Lhandler == (object)Original) break;
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler Lhandler, Newer, Original;
                Lhandler = PpropertyChanged;
                Newer = null;
                while (true)
                {
                    Original = Lhandler;
                    Newer = (PropertyChangedEventHandler)Delegate.Remove(Original, value);
                    Lhandler = System.Threading.Interlocked.CompareExchange(ref PpropertyChanged, Newer, Original);
                    if ((object)Lhandler == (object)Original) break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // OnCheckedChanged passes "Value" here, and overrides of the args overload also
            // receive calls made through this string overload.
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PpropertyChanged != null) PpropertyChanged(this, e);
        }
    }
}
