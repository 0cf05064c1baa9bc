/*
 * Abstract rich text box that exposes its text as an object Value for data binding and validation.
 * Value and BindingProperty both read and write Text, and an assigned object is converted with
 * ToString, so null yields null. Each text change raises PropertyChanged for ValueChanged, Value
 * and BindingProperty, then the ValueChanged event with the new Value. Bound sources and listeners
 * therefore follow both typing and code edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public abstract partial class RichTextBoxBase : System.Windows.Forms.RichTextBox, IControl, IBaseControl, INotifyPropertyChanged
    {
        public RichTextBoxBase() : base()
        {
            // These settings match the DefaultValue attributes, so the designer treats them as
            // unchanged.
            Default = null;
            AllowNull = false;
            Bind = true;
            Label = string.Empty;
            InitializeComponent();
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public object Value { get => BindingProperty; set => BindingProperty = value; }

        [DefaultValue(null)]
        public object Default { get; set; }

        [DefaultValue(false)]
        public bool AllowNull { get; set; }

        [DefaultValue(true)]
        public bool Bind { get; set; }

        /// <summary>
        /// Subclasses override this to validate, and the base accepts every value.
        /// </summary>
        public virtual bool Check() => true;

        [DefaultValue("")]
        public string Label { get; set; }

        public event ValueChangedEventHandler ValueChanged;

        protected virtual void OnValueChanged(ValueChangedArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The base handler runs first, so TextChanged subscribers see the change before the
            // property notifications fire.
            base.OnTextChanged(e);
            OnPropertyChanged("ValueChanged");
            OnPropertyChanged(nameof(Value));
            OnPropertyChanged(nameof(BindingProperty));
            OnValueChanged(new ValueChangedArgs(Value));
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public object BindingProperty
        {
            get => Text;
            set => Text = value?.ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) => OnPropertyChanged(new PropertyChangedEventArgs(propertyName));

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }
}
