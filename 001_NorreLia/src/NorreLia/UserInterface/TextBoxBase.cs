/*
 * A base text box that keeps all of its state in Text: Value and BindingProperty both read and
 * write Text. Any text change raises PropertyChanged for "BindingProperty" first and then
 * ValueChanged with the new value. Default, AllowNull, Bind and Label are stored settings only,
 * and Check is the validation hook for subclasses. When EmptyOnDisable is set, disabling the box
 * clears its text, and values written while it is disabled are dropped.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    [DebuggerDisplay(@"({Name}={Value})")]
    public abstract class TextBoxBase : System.Windows.Forms.TextBox, IControl, IBaseControl, INotifyPropertyChanged
    {
        #region Value
        /// <summary>
        /// Value is an alias of BindingProperty, so writes follow the same EmptyOnDisable rule.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public object Value
        {
            get { return BindingProperty; }
            set { BindingProperty = value; }
        }
        #endregion

        #region Default
        private object objDefault;
        [DefaultValue(null)]
        public object Default
        {
            get { return objDefault; }
            set { objDefault = value; }
        }
        #endregion

        #region AllowNull
        private bool bool_AllowNull;
        [DefaultValue(false)]
        public bool AllowNull
        {
            get { return bool_AllowNull; }
            set { bool_AllowNull = value; }
        }
        #endregion

        #region Bind
        private bool bool_Bind = true;
        [DefaultValue(true)]
        public bool Bind
        {
            get { return bool_Bind; }
            set { bool_Bind = value; }
        }
        #endregion

        #region Check
        /// <summary>
        /// The base control always passes. Subclasses add their own rules.
        /// </summary>
        public virtual bool Check()
        {
            return true;
        }
        #endregion

        #region Label (PlaceHolder)
        private string LabelValue = string.Empty;
        [DefaultValue("")]
        public string Label
        {
            get { return LabelValue; }
            set { LabelValue = value; }
        }
        #endregion

        #region ValueChanged
        public event ValueChangedEventHandler ValueChanged;

        protected virtual void OnValueChanged(ValueChangedArgs e)
        {
            // With no subscribers nothing is raised.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
        #endregion

        #region Overrides
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The name must match the BindingProperty property for data bindings to refresh. It is
            // raised before ValueChanged.
            OnPropertyChanged("BindingProperty");
            // The arguments carry the text as it is after the change.
            this.OnValueChanged(new ValueChangedArgs(this.Value));
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EmptyOnDisable { get; set; }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Only the change to disabled clears the text. Enabling the box again does not restore
            // the old text.
            if (EmptyOnDisable && Enabled.Equals(false))
                Empty();
        }

        /// <summary>
        /// Clears the text value of the control.
        /// </summary>
        public void Empty()
        {
            // Setting Text raises TextChanged, so clearing also fires PropertyChanged and
            // ValueChanged.
            this.Text = string.Empty;
        }
        #endregion

        #region Binding
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public object BindingProperty
        {
            // Reads return Text unchanged. Writes go through Convert.ToString, so 42 becomes "42".
            // While EmptyOnDisable is set and the box is disabled, every write stores an empty
            // string instead.
            get { return Text; }
            // A null value clears the text, whether or not the box is enabled.
            set { this.Text = (EmptyOnDisable && Enabled.Equals(false)) ? string.Empty : Convert.ToString(value); }
        }
        #endregion

        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // This wraps the name in event arguments for the overload below.
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion
    }
}
