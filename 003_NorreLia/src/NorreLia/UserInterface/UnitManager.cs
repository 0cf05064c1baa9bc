/*
 * A fixed-size combo box offering the Physics.Unit values, shown with each underscore replaced by
 * ", ". Display text and enum values are converted by the GetString/convertToEnumString pair and
 * FromString. BindingProperty reads the selected text back as an enum name, falling back to Kgf_m.
 * Value parses that name into a Unit. Items are generated only at runtime, so the designer sees an
 * empty list, and the setters ignore writes while the list is empty.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Resources;

using NorreLia.Physics;


namespace NorreLia.UserInterface
{
    public class UnitManager : ComboBox
    {
        public UnitManager()
        {
            // Size is the hidden fixed 70x21 property declared below.
            base.Size = Size;
            generateItems();
        }


        //  To access the control
        // BindingProperty - (Written/Read) - Sets the Unit to the control, component level access
        // Value           - (Written/Read) - Manages the exposing of the selected Unit

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public NorreLia.Physics.Unit Value
        {
            // Round trip: BindingProperty gives the name "Kgf_m", and FromString parses it back to
            // Unit.Kgf_m.
            get { return this.FromString(this.BindingProperty.ToString()); }
            set { this.BindingProperty = value; }
        }

        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object BindingProperty
                    {
            get
            {
                // Used when nothing is selected or the selected text is empty.
                NorreLia.Physics.Unit sapUnit = NorreLia.Physics.Unit.Kgf_m;
                object selected = this.SelectedItem;
                if (selected != null)
                {
                    // Display text such as "Kgf, m" becomes "Kgf_m" before Enum.Parse. Text
                    // matching no enum name makes Enum.Parse throw ArgumentException.
                    var item = selected.ToString();
                    if (item != String.Empty)
                        sapUnit = this.FromString(item);       
                }

                // Returns the underscore enum name, not the comma-separated display text.
                return sapUnit.ToString();
            }
            set
            {
                // Writes made before the items exist are dropped.
                if (this.Items.Count > 0)
                {
                    // For example, Unit.Kgf_m becomes "Kgf, m", the form the list displays.
                    var f = this.GetString(value);
                    base.BindingProperty = f;
                }
            }
        }

        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorreLia.Physics.Unit Default
        {
            get
            {
                return FromString(base.Default.ToString());
            }
            set
            {
                // Like BindingProperty, this is ignored while the list is empty.
                if (this.Items.Count > 0)
                    base.Default = value.ToString();
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ReadOnly(true)]
        public Size Size
        {
            // A new fixed size on every read; Width and Height read it too.
            get { return new Size(70, 21); }
        }

        [ReadOnly(true)]
        public int Width
        {
            get { return this.Size.Width; }
        }

        [ReadOnly(true)]
        public int Height
        {
            get { return this.Size.Height; }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool OnlyFromList
        {
            get { return true; }
        }
       
        #region Private Methods

        private void generateItems()
        {
            // In design mode this is skipped, which leaves the list empty there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                string[] enumStrings = Enum.GetNames(typeof(Physics.Unit));
                foreach (string element in enumStrings)
                {
                    string s = this.GetString(element);
                    // Each enum name is added in display form, with underscores replaced by ", ".
                    Values.Add(element.ToString().Replace("_", ", "));
                }
            }
        }

        private string GetString(object unit)
        {
            // Inverse of convertToEnumString; both assume ", " appears only where an underscore
            // was.
            return unit.ToString().Replace("_", ", ");
        }

        private NorreLia.Physics.Unit FromString(string unitString)
        {
            return (NorreLia.Physics.Unit)Enum.Parse(typeof(NorreLia.Physics.Unit), convertToEnumString(unitString));
        }

        private string convertToEnumString(string value)
        {
            return value.Replace(", ", "_");
        }

        #endregion                        
    }
}
