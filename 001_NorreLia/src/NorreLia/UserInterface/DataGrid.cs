/*
 * Wraps the WinForms DataGridView as a grid that callers can view but not reshape or edit through
 * its own interface. Layout and editing properties are redeclared under the same names, which
 * hides the base members, and their setters only forward to the base control. The constructor
 * applies the fixed settings once through those setters. Two helpers then mark columns read-only
 * by name and copy the rows into an array.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.Contracts;
using System.Data;

namespace NorreLia.UserInterface
{
    public class DataGrid : DataGridView 
    {
        #region Propriedades locais

        /// <summary>
        /// Each redeclared property is hidden from the designer's property grid and from designer
        /// serialization, so form code cannot overwrite the constructor's values. The narrowed
        /// setters only restrict access through a DataGrid reference, and a DataGridView reference
        /// still reaches the base setters.
        /// </summary>
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ColumnHeadersHeight { get { return base.ColumnHeadersHeight; } private set { base.ColumnHeadersHeight = value; } }
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowUserToResizeColumns { get { return base.AllowUserToResizeColumns; } private set { base.AllowUserToResizeColumns = value; } }
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowUserToResizeRows { get { return base.AllowUserToResizeRows; } private set { base.AllowUserToResizeRows = value; } }
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowUserToAddRows { get { return base.AllowUserToAddRows; } private set { base.AllowUserToAddRows = value; } }
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AllowUserToDeleteRows { get { return base.AllowUserToDeleteRows; } private set { base.AllowUserToDeleteRows = value; } }
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridViewEditMode EditMode { get { return base.EditMode; } set { base.EditMode = value; } }
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridViewRowHeadersWidthSizeMode RowHeadersWidthSizeMode { get { return base.RowHeadersWidthSizeMode; } private set { base.RowHeadersWidthSizeMode = value; } }
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode { get { return base.ColumnHeadersHeightSizeMode; } private set { base.ColumnHeadersHeightSizeMode = value; } }
        [Browsable(false)]
        [DefaultValue((string)null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode { get { return base.AutoSizeColumnsMode; } protected set { base.AutoSizeColumnsMode = value; } }

        #endregion

        #region Construtor e métodos locais

        /// <summary>
        /// Every assignment goes through the redeclared properties into the base control. With
        /// EditProgrammatically, a cell enters edit mode only when code starts the edit.
        /// </summary>
        public DataGrid()
        {
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ColumnHeadersHeight = 27;
            AllowUserToResizeRows = false;
            AllowUserToAddRows = false;
            AllowUserToResizeColumns = false;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            AllowUserToDeleteRows = false;
            EditMode = DataGridViewEditMode.EditProgrammatically;
        }
        /// <summary>
        /// Marks every column whose Name is not listed as read-only. Listed columns keep whatever
        /// ReadOnly value they already had. For columns A, B and C, calling this with "B" locks A
        /// and C and leaves B unchanged. With no arguments, every column is locked. Names are
        /// matched exactly, using default string equality.
        /// </summary>
        public void ReadOnlyColumnsExcept(params string[] columnNames)
        {
            this.Columns.Cast<DataGridViewColumn>().Where(c => !columnNames.Contains(c.Name))
                .ToList().ForEach(c => c.ReadOnly = true);
        }
        /// <summary>
        /// Each get builds a new array from the current Rows collection, so later row changes do
        /// not appear in an array already returned.
        /// </summary>
        public DataGridViewRow[] RowsArray
        {
            get
            {
                return Rows.Cast<DataGridViewRow>().ToArray();
            }
        }

        #endregion
    }
}
