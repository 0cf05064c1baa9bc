using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using NorreLia.UserInterface.Properties;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// List box whose values are its items; Check fails and warns when no value is present.
    /// </summary>
    public class ListBox : ListBoxBase
    {
        #region Properties

        #region Values

        [DefaultValue(null), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Values Value { get => base.Value as Values; set => base.Value = value; }

        /// <summary>
        /// Reading returns the first value or null when empty; writing replaces all values with a
        /// one-element list holding the given object.
        /// </summary>
        public object SingleValue { get => Value.Count > 0 ? Value[0] : null; set => Value = new Values(new object[] { value }); }

        /// <summary>
        /// Gets List of Values in the list box.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ListBox.ObjectCollection Values => Items;

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private new ListBox.ObjectCollection Items => base.Items;

        #endregion

        #endregion

        #region Methods

        #region Override

        /// <summary>
        /// Checks the list box.
        /// 
        /// Shows message if no value is in the list.
        /// </summary>
        /// <returns>Return if the value is valid or not.</returns>
        public override bool Check()
        {
            // A null Value and an empty item list are both treated as "nothing selected", so the
            // warning is shown and false returned.
            if (Value == null || Values.Count == 0)
            {
                MessageBox.Warning(this.GetLable() + Language.strPleaseSelect);
                return false;
            }
            return true;
        }

        #endregion

        #endregion
    }
}
