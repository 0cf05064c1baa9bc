/*
 * Shows the names of the Unit enumeration in a fixed-size combo box and converts between those
 * display names and Unit values. At runtime the constructor fills the list with each enum name,
 * with the unit prefix removed. Reads go through BindingProperty, which turns the selection into a
 * Unit and back into a display string; Value then parses that string into a Unit again. ToUnit
 * undoes the prefix removal by putting the prefix back before Phys, then calls Enum.Parse.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using NorreLia.Physics;

using NorreLia.ModelComponents.ObservableObjects;
using NorreLia.ComponentModel;
using NorreLia.Data;
using NorreLia.DataAcquisition;
using NorreLia.AutoCAD;
using NorreLia.Office;
using NorreLia.Miscellaneous;
using NorreLia.Internet;
using NorreLia.UserInterface.Controls;
using NorreLia.Exceptions;
using JalleNia.PlugIn;

namespace NorreLia.UserInterface
{
    public class UnitManager : ComboBox
    {

        public UnitManager()
        {
          
            {
                FillList();
            }
        }
        #region Properties 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        new public Unit Value { get { return ToUnit(Convert.ToString(BindingProperty)); } set { BindingProperty = value; } }
        [DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        new public object BindingProperty
        {
            get
            {
                Unit result;
                var selected = this.SelectedItem;
                // An empty or missing selection falls back to Kgf_m instead of passing an empty
                // string to Enum.Parse, which would throw.
                if (selected != null && selected.ToString() != string.Empty)
                {
                    result = ToUnit(selected.ToString());
                }
                else
                {
                    result = Unit.Kgf_m;
                }
                // This returns the display name as a string, and Value parses it back into a Unit.
                return ToString(result);
            }
            set
            {
                // A value is only stored once the list has items, so at design time, when FillList
                // adds nothing, assignments are dropped.
                if ((this.Items.Count > 0))
                {
                    var unit = ToString(value);
                    base.BindingProperty = unit;
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        new public Unit Default
        {
            get
            {
                // Convert.ToString turns null into an empty string, and Enum.Parse throws on that,
                // so base.Default must already hold a name that parses.
                Unit result = ToUnit(Convert.ToString(base.Default));
                return result;
            }
            set
            {
                if (((this.Items.Count > 0)))
                {
                    base.Default = value.ToString();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        new public System.Drawing.Size Size
        {
            get { return new System.Drawing.Size(70, 21); }
        }
        [ReadOnly(true)]
        new public int Width { get { return this.Size.Width; } }
        [ReadOnly(true)]
        new public int Height { get { return this.Size.Height; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
 
        public bool OnlyFromList { get { return true; } }

        #endregion
        #region Fill List
     
        private void FillList()
        {
            // Outside runtime, for example in the designer, the list stays empty, and the setters
            // above then ignore assignments.
            if (LicenseManager.UsageMode != LicenseUsageMode.Runtime)
            {
                return;
            }
            List<string> data = typeof(Unit).GetEnumNames().ToList<string>();
            for (int x = 0; (x < data.Count); x++)
            {
                var currentValue = data[x];
                this.Values.Add(currentValue.ToString().Replace(Consts.u2021UNIT_PREFIX, string.Empty));
            }
        }

        #endregion
        #region Methods

        private string ToString(object value)
        {
            string result = value.ToString().Replace(Consts.u2021UNIT_PREFIX, string.Empty);
            return result;
        }
        private Unit ToUnit(string value)
        {
            var result = ((Unit)Enum.Parse(typeof(Unit), Add2021Unit(value)));
            return result;
        }
        private string Add2021Unit(string value)
        {
            // String.Replace adds the prefix to every occurrence of the Phys name, which reverses
            // the prefix removal done for display.
            string result = ((string)(value.Replace(Unit.Phys.ToString(), Consts.u2021UNIT_PREFIX + Unit.Phys)));
            return result;
        }
        #endregion


    }
}
