/*
 * Adds a leading checkbox column named "Select" to the grid so users can tick rows, and returns
 * the bound items of the ticked rows. Bind builds columns from PropertyColumns, using each key as
 * the property name and each value as the header, then binds the given objects through a
 * BindingList. Every added column passes through OnColumnAdded, which calls ReadOnlyColumnsExcept
 * with "Select". The Check and Uncheck helpers write true or false into that column, and
 * SelectedObjects reads it.
 */
using DataTable = System.Data.DataTable;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    public partial class SelectGrid : DataGrid
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Skipped in the designer, so the checkbox column is created only when the program
            // runs.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                var oColumnSelect = new DataGridViewCheckBoxColumn();
                oColumnSelect.Name = "Select";
                oColumnSelect.Width = 50;
                oColumnSelect.HeaderText = "Select";
                // Index 0 puts the checkbox column ahead of the columns that Bind adds.
                this.Columns.Insert(0, oColumnSelect);

                this.Columns["Select"].ReadOnly = false;
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            ReadOnlyColumnsExcept("Select");
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue((string)null)]
        public new DataGridViewEditMode EditMode
        {
            get { return base.EditMode; }
            private set { base.EditMode = value; }
        }

        public object[] SelectedObjects
        {
            get
            {
                var oRows0 = RowsArray;
                // Rows that were never ticked hold null, and filtering them out first keeps
                // ToBoolean from being called on null. For example, rows holding null, true and
                // false yield only the second row's bound item.
                var oRows1 = oRows0.Where(r => r.Cells["Select"].Value != null).ToArray();
                var oRows = oRows1.Where(r => r.Cells["Select"].Value.ToBoolean()).Select(r => r.DataBoundItem).ToArray();
                return oRows;
            }
        }

        public void CheckAll() { Rows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = true); }
        public void UnCheckAll() { Rows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = false); }
        public void CheckSelected() { SelectedRows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = true); }
        public void UncheckSelected() { SelectedRows.Cast<DataGridViewRow>().ToList().ForEach(r => r.Cells["Select"].Value = false); }

        public Dictionary<string, string> PropertyColumns{get;private set;}

        public void Bind(params object[] elements)
        {
            BindingList<object> oBindingList = new BindingList<object>();

            foreach (var oProp in PropertyColumns)
            {
                Columns.Add(oProp.Key, oProp.Value);
                // The cell in this column shows the property of each bound item whose name matches
                // the key.
                Columns[oProp.Key].DataPropertyName = oProp.Key;
            }

            var objs = elements;
            foreach (var item in objs)
            {
                oBindingList.Add(item);
            }

            DataSource = oBindingList;
        }
    }
}
