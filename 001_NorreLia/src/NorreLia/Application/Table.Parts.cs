/*
 * Holds the column, row and cell parts of a Table and its default settings, each part keeping a
 * reference back to the owning Table. Columns and Rows keep ordered lists, and Add without a size
 * reads OwnerTable.Default, so that object must exist before those calls. Column.Merge and
 * Row.Merge pass their own index to Table.Merge for every other row or column. Cells creates cells
 * lazily, so any lookup stores a new cell.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    public class Columns
    {
        /// <summary>
        /// Position in this list is the column's index, so Column.Index and merges follow insertion
        /// order.
        /// </summary>
        internal readonly List<Column> ColumnList;

        internal readonly Table OwnerTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Columns(Table table)
        {
            this.ColumnList = new List<Column>();
            this.OwnerTable = table;
        }

        /// <summary>
        /// Indexes the list directly, so a j outside 0..Length-1 throws from List rather than
        /// returning null.
        /// </summary>
        public Column this[int j]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.ColumnList[j];
        }

        public int Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.ColumnList.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Column Add(double width)
        {
            var col = new Column(this, width);
            this.ColumnList.Add(col);

            return col;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Column Add()
        {
            // Falls back to Default.Width, which is read at the time of the call and is not linked
            // to the column afterwards.
            return this.Add(this.OwnerTable.Default.Width);
        }

        /// <summary>
        /// Only changes columns that already exist, so columns added later still get Default.Width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Width(double width)
        {
            foreach (Column column in this.ColumnList)
            {
                column.Width = width;
            }
        }
    }

    public class Column
    {
        public double Width;

        private readonly Columns Columns;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Column(Columns columns, double width)
        {
            this.Width = width;
            this.Columns = columns;
        }

        /// <summary>
        /// Linear search that gives -1 for a column that is not in the list, which Add never
        /// produces.
        /// </summary>
        public int Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.Columns.ColumnList.IndexOf(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Merge()
        {
            // Starts at 1, so row 0 is never merged; with 4 rows, Merge runs for rows 1, 2 and 3
            // at this column's index, and Index is searched again on each pass.
            for (var i = 1; i < this.Columns.OwnerTable.Rows.Length; i++)
            {
                this.Columns.OwnerTable.Merge(MergeType.Row, i, this.Index);
            }
        }
    }

    public class Rows
    {
        internal readonly List<Row> RowList;

        internal readonly Table OwnerTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Rows(Table table)
        {
            this.RowList = new List<Row>();
            this.OwnerTable = table;
        }

        public Row this[int i]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.RowList[i];
        }

        public int Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.RowList.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Row Add(double height)
        {
            var row = new Row(this, height);
            this.RowList.Add(row);

            return row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Row Add()
        {
            // Same rule as Columns.Add: uses Default.Height as it stands now.
            return this.Add(this.OwnerTable.Default.Height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Height(double height)
        {
            // Like Columns.Width, later rows keep using Default.Height.
            foreach (Row row in this.RowList)
            {
                row.Height = height;
            }
        }
    }

    public class Row
    {
        public double Height;

        private readonly Rows Rows;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Row(Rows rows, double height)
        {
            this.Height = height;
            this.Rows = rows;
        }

        public int Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => this.Rows.RowList.IndexOf(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Merge()
        {
            // Mirrors Column.Merge across columns: column 0 is skipped, and with 3 columns
            // Table.Merge runs for columns 1 and 2 of this row.
            for (var i = 1; i < this.Rows.OwnerTable.Columns.Length; i++)
            {
                this.Rows.OwnerTable.Merge(MergeType.Column, this.Index, i);
            }
        }
    }

    public class Cells
    {
        internal readonly Table OwnerTable;

        /// <summary>
        /// Sparse store: only cells that have been looked up are kept, in lookup order.
        /// </summary>
        private readonly List<Cell> Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Cells(Table table)
        {
            this.OwnerTable = table;
            this.Value = new List<Cell>();
        }

        public Cell this[int i, int j]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // SingleOrDefault would throw on two cells with the same indices; that cannot
                // happen because only this getter adds cells and it adds one only when none
                // matches.
                var value = this.Value.SingleOrDefault(c => c.RowIndex == i && c.ColumnIndex == j);

                // Nothing checks i and j against the Rows or Columns lengths, so any pair creates
                // and keeps a cell.
                if (value == null)
                {
                    value = new Cell(i, j);

                    this.Value.Add(value);
                }

                return value;
            }
        }
    }

    public class Cell
    {
        public int RowIndex;

        public int ColumnIndex;

        /// <summary>
        /// Stays null until a caller assigns entities to the cell.
        /// </summary>
        public IEnumerable<Entity> Value;

        public bool Move;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Cell(int i, int j)
        {
            // New cells start with Move set to true.
            this.Move = true;

            this.RowIndex = i;

            this.ColumnIndex = j;
        }
    }

    public class TableDefault
    {
        private readonly Table Table;

        public readonly TableColors Colors;

        public double Width;

        public double Height;

        public double TitleHeight;

        public double HeaderHeight;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableDefault(Table refrence)
        {
            // Starting sizes: columns 1.5 wide, body rows 0.5, title 0.75 and header 0.6 high.
            this.Width = 1.50;
            this.Height = 0.5;
            this.TitleHeight = 0.75;

            this.HeaderHeight = 0.6;
            this.Table = refrence;

            // Built last and handed this instance, so the sizes and Table are set before
            // TableColors sees it.
            this.Colors = new TableColors(this);
        }

        /// <summary>
        /// Has no initial value, so it is null until set.
        /// </summary>
        public string TextStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
