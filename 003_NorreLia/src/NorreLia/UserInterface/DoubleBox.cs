/*
 * Edits a double that the user sees in a chosen unit while the rest of the program gets it in
 * program units. BindingProperty is where the two meet. Reading parses the text, converts it with
 * the attached UnitManager's current unit and the UnitPower figures, and rounds to Precision;
 * writing converts back and formats the text. OnTextChanged remembers the unit in force, and a
 * UnitManager change re-reads the text in that remembered unit and writes it back.
 */
namespace NorreLia.UserInterface
{
    using NorreLia.Data;
    using NorreLia.Mathematics;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using NorreLia.Physics;

    public class DoubleBox : NumericBox
    {
        /// <summary>
        /// Bounds checked by Check against Value, which is already in program units and rounded,
        /// not against the typed text.
        /// </summary>
        private double _Minimum;

        private double _Maximum;

        /// <summary>
        /// Decimal places kept when BindingProperty rounds on read and formats on write.
        /// </summary>
        private int _Precision;

        private UnitPower _UnitPower;

        private UnitManager _UnitManager;

        public DoubleBox()
        {
            _Minimum = double.MinValue;
            _Maximum = double.MaxValue;
            _Precision = 15;
            _UnitPower = new UnitPower(0, 0);
        }

        [DefaultValue(double.MinValue)]
        public double Minimum
        {
            get => _Minimum;
            set => _Minimum = value;
        }

        [DefaultValue(double.MaxValue)]
        public double Maximum
        {
            get => _Maximum;
            set => _Maximum = value;
        }

        [DefaultValue(15)]
        public int Precision
        {
            get => _Precision;
            set => _Precision = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Value
        {
            get => BindingProperty.To<double>();
            set => BindingProperty = value;
        }

        /// <summary>
        /// Unlike Value, this is the raw text with no unit conversion or rounding.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        // لیبل های بیست.کا بی و... را ناخوانده میگیرد و نام واحد نمیگیرد
        public double UserValue => Text.ToDouble();

        override public bool Check()
        {
            if (Enabled && !ReadOnly)
            {
                // کد حاضر بدون تابع دیگر به خوبی کار میکند
                // از این تابع برای حالات دیگر استفاده میشود
                if (!base.Check())
                    return false;
                // A zero result from any text other than exactly "0" is reported as not a double.
                if (Value == 0 && base.Value != "0")
                {
                    MessageBox.Warning(this.GetLable() + " must be a double value");
                    return false;
                }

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

        [DefaultValue(false)]
        public UnitPower UnitPower 
        {
            get => _UnitPower;
            set => _UnitPower = value;
        }

        [DefaultValue(null)]
        public UnitManager UnitManager
        {
            get => _UnitManager;
            set
            {
                _UnitManager = value;
                if (_UnitManager != null)
                {
                    _UnitManager.ValueChanged += _UnitManager_ValueChanged;
                }
            }
        }

        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object BindingProperty
        {
            get
            {
                // Without a ready unit manager the parsed text passes through with only rounding.
                double v = base.Value.ToDouble();
                if (unitManagerReady)
                    v = toProgram(v, UnitManager.Value);
                return v.Round(Precision);
            }
            set
            {
                double v = value.To<double>();
                string n = "0";
                double v2 = v;
                if (unitManagerReady)
                    v2 = toUser(v2, UnitManager.Value);
                // With Precision 3 the format is "0.###": 1.23456 shows as "1.235", 2.5 as "2.5",
                // and 0.4 as "0.4".
                string roundedValue = v2.ToString(n + "." + new string('#', Precision));
                base.Value = roundedValue;
            }
        }

        /// <summary>
        /// Unit in force when the text last changed with a ready unit manager; it is null until
        /// that happens.
        /// </summary>
        private Unit lastUnit;
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (unitManagerReady)
            {
                lastUnit = UnitManager.Value;
            }
        }

        /// <summary>
        /// Conversion happens only when a unit manager is attached and its BindingProperty is set.
        /// </summary>
        private bool unitManagerReady => UnitManager != null && UnitManager.BindingProperty != null;

        private double toUser(double value, Unit unit)
        {
            double v = value;
            v = Units.ToUser(v, unit, UnitPower.Weight, UnitPower.Length, UnitPower.Angle);
            return v.ToDouble();
        }

        private double toProgram(object value, Unit unit)
        {
            double v = value.To<double>();
            v = Units.ToProgram(v, unit, UnitPower.Weight, UnitPower.Length, UnitPower.Angle);
            return v;
        }

        private void _UnitManager_ValueChanged(object sender, ValueChangedArgs e)
        {
            // The text was entered in lastUnit, so it is turned into program units with that unit
            // and written back through BindingProperty, which shows it in the unit UnitManager
            // holds now.
            BindingProperty = toProgram(this.Text, lastUnit);
        }

    }

    /// <summary>
    /// Holds the weight, length and angle figures passed to Units on every DoubleBox conversion;
    /// the constructor leaves Angle at zero.
    /// </summary>
    public class UnitPower 
    {
        public UnitPower(double weight, double length)
        {
            _Weight = 0;
            _Length = 0;
            _Angle = 0;
            _Weight = weight;
            _Length = length;
        }

        private double _Weight;
        [DefaultValue(0)]
        public double Weight 
        { 
            get => _Weight; 
            set => _Weight = value; 
        }
        private double _Length;
        [DefaultValue(0)]
        public double Length 
        {
            get => _Length; 
            set => _Length = value; 
        }
        private double _Angle;
        [DefaultValue(0)]
        public double Angle 
        {
            get => _Angle; 
            set => _Angle = value; 
        }
    }
}
