// Stand-in for the Telerik WinControls grid (Telerik.WinControls.UI.RadGridView and the classes that
// go with it), which can't be had here. Only the members the project calls: the grid is a
// DataGridView; its columns, rows, cells and template are thin wrappers over the DataGridView's
// own, and settings with no DataGridView counterpart (column groups, theme, spacing) are kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode
    {
        None,
        Fill
    }

    public enum GridViewSelectionMode
    {
        FullRowSelect,
        CellSelect
    }

    public enum RadGridViewEnterKeyMode
    {
        None,
        EnterMovesToNextCell,
        EnterMovesToNextRow
    }

    public enum GridExpandAnimationType
    {
        None,
        Fade,
        Slide,
        Office
    }

    public partial class RadGridView : DataGridView
    {
        private readonly Dictionary<DataGridViewColumn, GridViewDataColumn> _columns = new Dictionary<DataGridViewColumn, GridViewDataColumn>();

        public RadGridView()
        {
            MasterTemplate = new GridViewTemplate(this);
            TableElement = new GridTableElement();
            RootElement = new RootRadElement();
            Columns = new GridViewColumnCollection(this);
            // Telerik's grid selects whole rows unless told otherwise.
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public GridViewTemplate MasterTemplate { get; }

        public GridTableElement TableElement { get; }

        public RootRadElement RootElement { get; }

        public new GridViewColumnCollection Columns { get; }

        public ColumnGroupsViewDefinition ViewDefinition { get; set; }

        public bool EnableFastScrolling { get; set; }

        public RadGridViewEnterKeyMode EnterKeyMode { get; set; }

        public GridExpandAnimationType GroupExpandAnimationType { get; set; }

        public bool ShowGroupPanel { get; set; }

        public string ThemeName { get; set; }

        /// <summary>
        /// Kept as set: the DataGridView under the stand-in scrolls by itself.
        /// </summary>
        public bool AutoScroll { get; set; }

        public bool ShowRowHeaderColumn
        {
            get { return RowHeadersVisible; }
            set { RowHeadersVisible = value; }
        }

        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return base.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? GridViewAutoSizeColumnsMode.Fill : GridViewAutoSizeColumnsMode.None; }
            set { base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public new GridViewRowInfo CurrentRow
        {
            get { return base.CurrentRow == null ? null : new GridViewRowInfo(base.CurrentRow); }
        }

        public new GridViewSelectedRowsCollection SelectedRows
        {
            get { return new GridViewSelectedRowsCollection(base.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index)); }
        }

        /// <summary>The one wrapper of a column of the grid, so settings made through it stay.</summary>
        internal GridViewDataColumn Wrap(DataGridViewColumn column)
        {
            if (column == null)
            {
                return null;
            }
            GridViewDataColumn wrapper;
            if (!_columns.TryGetValue(column, out wrapper))
            {
                wrapper = new GridViewDataColumn(column);
                _columns[column] = wrapper;
            }
            return wrapper;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            if (!MasterTemplate.EnableSorting)
            {
                e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            base.OnColumnAdded(e);
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            _columns.Remove(e.Column);
            base.OnColumnRemoved(e);
        }
    }

    /// <summary>The grid's settings that Telerik keeps on its master template.</summary>
    public partial class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView _grid;
        private bool _enableSorting = true;
        private bool _enableAlternatingRowColor;

        internal GridViewTemplate(RadGridView grid)
        {
            _grid = grid;
        }

        public bool AllowAddNewRow
        {
            get { return _grid.AllowUserToAddRows; }
            set { _grid.AllowUserToAddRows = value; }
        }

        public bool AllowDeleteRow
        {
            get { return _grid.AllowUserToDeleteRows; }
            set { _grid.AllowUserToDeleteRows = value; }
        }

        public bool AllowEditRow
        {
            get { return !_grid.ReadOnly; }
            set { _grid.ReadOnly = !value; }
        }

        public bool AllowRowResize
        {
            get { return _grid.AllowUserToResizeRows; }
            set { _grid.AllowUserToResizeRows = value; }
        }

        public bool AllowColumnReorder
        {
            get { return _grid.AllowUserToOrderColumns; }
            set { _grid.AllowUserToOrderColumns = value; }
        }

        public bool AllowColumnResize
        {
            get { return _grid.AllowUserToResizeColumns; }
            set { _grid.AllowUserToResizeColumns = value; }
        }

        public bool MultiSelect
        {
            get { return _grid.MultiSelect; }
            set { _grid.MultiSelect = value; }
        }

        public bool ShowRowHeaderColumn
        {
            get { return _grid.RowHeadersVisible; }
            set { _grid.RowHeadersVisible = value; }
        }

        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return _grid.AutoSizeColumnsMode; }
            set { _grid.AutoSizeColumnsMode = value; }
        }

        public GridViewSelectionMode SelectionMode
        {
            get { return _grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect ? GridViewSelectionMode.FullRowSelect : GridViewSelectionMode.CellSelect; }
            set { _grid.SelectionMode = value == GridViewSelectionMode.FullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
        }

        /// <summary>Columns added while sorting is off can't be sorted by their header.</summary>
        public bool EnableSorting
        {
            get { return _enableSorting; }
            set
            {
                _enableSorting = value;
                foreach (DataGridViewColumn column in ((DataGridView)_grid).Columns)
                {
                    column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        public bool EnableAlternatingRowColor
        {
            get { return _enableAlternatingRowColor; }
            set
            {
                _enableAlternatingRowColor = value;
                _grid.AlternatingRowsDefaultCellStyle.BackColor = value ? SystemColors.ControlLight : Color.Empty;
            }
        }

        public bool ShowGroupedColumns { get; set; }

        public bool AllowCellContextMenu { get; set; }

        public bool AllowColumnChooser { get; set; }

        public bool AllowColumnHeaderContextMenu { get; set; }

        public bool AllowDragToGroup { get; set; }

        public bool ShowFilteringRow { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The grid's table: border and spacing, kept.</summary>
    public partial class GridTableElement
    {
        public BorderBoxStyle BorderBoxStyle { get; set; }

        public int RowSpacing { get; set; }

        public int CellSpacing { get; set; }
    }

    public partial class RootRadElement
    {
        public string AccessibleDescription { get; set; }

        public string AccessibleName { get; set; }

        public Rectangle ControlBounds { get; set; }
    }

    public partial class GridViewDataColumn
    {
        internal GridViewDataColumn(DataGridViewColumn column)
        {
            Column = column;
        }

        public DataGridViewColumn Column { get; }

        public string Name
        {
            get { return Column.Name; }
        }

        public string HeaderText
        {
            get { return Column.HeaderText; }
            set { Column.HeaderText = value; }
        }

        public bool ReadOnly
        {
            get { return Column.ReadOnly; }
            set { Column.ReadOnly = value; }
        }

        /// <summary>ContentAlignment and DataGridViewContentAlignment share their values.</summary>
        public ContentAlignment TextAlignment
        {
            get { return (ContentAlignment)Column.DefaultCellStyle.Alignment; }
            set { Column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)value; }
        }
    }

    public partial class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
    {
        private readonly RadGridView _grid;

        internal GridViewColumnCollection(RadGridView grid)
        {
            _grid = grid;
        }

        private DataGridViewColumnCollection Inner
        {
            get { return ((DataGridView)_grid).Columns; }
        }

        public int Count
        {
            get { return Inner.Count; }
        }

        public GridViewDataColumn this[int index]
        {
            get { return _grid.Wrap(Inner[index]); }
        }

        /// <summary>Null when the grid has no column of that name.</summary>
        public GridViewDataColumn this[string name]
        {
            get { return Inner.Contains(name) ? _grid.Wrap(Inner[name]) : null; }
        }

        public IEnumerator<GridViewDataColumn> GetEnumerator()
        {
            return Inner.Cast<DataGridViewColumn>().Select(_grid.Wrap).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public partial class GridViewRowInfo
    {
        internal GridViewRowInfo(DataGridViewRow row)
        {
            Row = row;
            Cells = new GridViewCellInfoCollection(row);
        }

        public DataGridViewRow Row { get; }

        public GridViewCellInfoCollection Cells { get; }

        public int Index
        {
            get { return Row.Index; }
        }
    }

    public partial class GridViewCellInfoCollection
    {
        private readonly DataGridViewRow _row;

        internal GridViewCellInfoCollection(DataGridViewRow row)
        {
            _row = row;
        }

        public GridViewCellInfo this[string columnName]
        {
            get { return new GridViewCellInfo(_row.Cells[columnName]); }
        }

        public GridViewCellInfo this[int index]
        {
            get { return new GridViewCellInfo(_row.Cells[index]); }
        }
    }

    public partial class GridViewCellInfo
    {
        private readonly DataGridViewCell _cell;

        internal GridViewCellInfo(DataGridViewCell cell)
        {
            _cell = cell;
        }

        public object Value
        {
            get { return _cell.Value; }
            set { _cell.Value = value; }
        }
    }

    public partial class GridViewSelectedRowsCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly List<GridViewRowInfo> _rows;

        internal GridViewSelectedRowsCollection(IEnumerable<DataGridViewRow> rows)
        {
            _rows = rows.Select(r => new GridViewRowInfo(r)).ToList();
        }

        public int Count
        {
            get { return _rows.Count; }
        }

        public GridViewRowInfo this[int index]
        {
            get { return _rows[index]; }
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Column groups over the header; kept (the DataGridView draws one header row).</summary>
    public partial class ColumnGroupsViewDefinition
    {
        public List<GridViewColumnGroup> ColumnGroups { get; } = new List<GridViewColumnGroup>();
    }

    public partial class GridViewColumnGroup
    {
        public GridViewColumnGroup(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public List<GridViewColumnGroupRow> Rows { get; } = new List<GridViewColumnGroupRow>();
    }

    public partial class GridViewColumnGroupRow
    {
        public List<GridViewDataColumn> Columns { get; } = new List<GridViewDataColumn>();
    }
}
