/*
 * A combo box that exposes its item list as Values, which the designer serializes by content.
 * DisplayMember and ValueMember are hidden from the property grid and from serialization.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class ComboBox : ComboBoxBase
    {
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ObjectCollection Values { get { return ItemCollection; } }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        private ObjectCollection ItemCollection
        {
            get
            {
                return base.Items;
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new string DisplayMember { get => base.DisplayMember; set => base.DisplayMember = value; }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new string ValueMember { get => base.ValueMember; set => base.ValueMember = value; }
    }
}
