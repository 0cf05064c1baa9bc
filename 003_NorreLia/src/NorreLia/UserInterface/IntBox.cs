/*
 * An integer-only numeric box. The constructor turns off the decimal separator, and Value and
 * BindingProperty both parse and write base.Value as an int. Check warns and returns false when
 * the text is not an integer or falls outside Minimum and Maximum. Disabled or read-only boxes
 * always pass Check.
 */
using System.Windows.Forms;
using System.ComponentModel;
using NorreLia.Data;
using NorreLia.Mathematics;

namespace NorreLia.UserInterface
{
    public class IntBox : NumericBox
    {
        int _Minimum;
        int _Maximum;
        public IntBox()
        {
            _Minimum = int.MinValue;
            _Maximum = int.MaxValue;
            AllowDecimalSeparator = false;
        }

        [DefaultValue(int.MinValue)]
        public int Minimum
        {
            get { return _Minimum; }
            set { _Minimum = value; }
        }

        [DefaultValue(int.MaxValue)]
        public int Maximum
        {
            get { return _Maximum; }
            set { _Maximum = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value
        {
            // Reads and writes the same text as BindingProperty, typed as int instead of object.
            get { return base.Value.ToInt(); }
            set { base.Value = value.ToString(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public object BindingProperty
        {
            get
            {
                return base.Value.ToInt();
            }
            set
            {
                base.Value = value.ToString();
            }
        }
        

        public override bool Check()
        {
            if (Enabled && !ReadOnly)
            {
                // کد حاضر بدون تابع دیگر به خوبی کار میکند
                // از این تابع برای حالات دیگر استفاده میشود
                if(!base.Check())
                    return false;
                // A zero result from any text other than exactly "0" is reported as not an
                // integer.
                if (Value == 0 && base.Value != "0")
                {
                    MessageBox.Warning(this.GetLable() + " must be an integer value");
                    return false;
                }

                // Bounds are inclusive: a value equal to Minimum or Maximum passes.
                if (Value < _Minimum)
                {
                    MessageBox.Warning(this.GetLable() + " must be greater than " + _Minimum.ToString());
                    return false;
                }

                if (Value > _Maximum)
                {
                    MessageBox.Warning(this.GetLable() + " must be lower than " + _Maximum.ToString());
                    return false;
                }
                
            }
            return true;
        }
    }
}
