/*
 * Base rich text box that exposes its text as an untyped Value for data binding and validation.
 * Value, BindingProperty and Text describe the same content: reads return Text, and writes store
 * value?.ToString(). Every text change, typed or assigned, reaches OnTextChanged, which raises
 * PropertyChanged for BindingProperty and then ValueChanged with the current text. Check always
 * passes here; RichTextBox overrides it to reject empty text.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    public abstract class RichTextBoxBase : System.Windows.Forms.RichTextBox, IControl, IBaseControl, INotifyPropertyChanged
    {
        object _Default;
        bool _AllowNull;
        bool _Bind;
        string _Lable;
        public RichTextBoxBase()
        {
            _Default = null;
            // AllowNull starts false, matching its DefaultValue, so a derived Check treats empty
            // text as an error unless AllowNull is set.
            _AllowNull = false;
            _Bind = true;
            _Lable = string.Empty;
        }

        [Browsable(false)]
        [DefaultValue(null)]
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
        /// Handlers are added and removed with a lock-free loop. If another thread swaps the list
        /// between the read and CompareExchange, the call returns that newer list, and the combine
        /// or remove is redone on it.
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
        /// Runs for each change to the text, typed ones included, so typing "ab" raises two
        /// ValueChanged events, carrying "a" and then "ab".
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnPropertyChanged("BindingProperty");
            OnValueChanged(new ValueChangedArgs(Value));
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(null)]
        public object BindingProperty
        {
            get
            {
                // Reading gives a string as object; RichTextBox.Value calls ToString on it.
                return Text;
            }

            set
            {
                // A null value clears the text.
                Text = value?.ToString();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The two overloads let derived classes raise the event by name or with prepared
        /// arguments; in this class only BindingProperty is ever named.
        /// </summary>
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
