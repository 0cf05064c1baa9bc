/*
 * Builds a grid drawing from a DataTable: Fill adds one column per data column, an optional title
 * row, a header row of column names and one row per data row, and stores each cell's entities in
 * Cells. Load then walks every row and column to add the grid lines and moves each cell's entities
 * to the cell centre before adding them. Sizes, colours and text style come from the TableDefault
 * and TableColors objects each table creates. Merges are lists of (row, column) pairs that hide
 * single grid lines, so they must be recorded before Load runs.
 */
using NorreLia.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NorreLia.Application
{
    /// <summary>
    /// The table is itself the Drawable that receives the grid lines and cell entities; Load
    /// appends to it.
    /// </summary>
    public class Table : Drawable
    {
        private readonly Columns _Columns;
        private readonly Rows _Rows;
        private readonly Cells _Cells;
		private TableDefault _Default;

		public Table() : base()
		{
            rowMerges = new List<Pair<int>>();
            columnMerges = new List<Pair<int>>();
			_Columns = new Columns(this);
			_Rows = new Rows(this);
			_Cells = new Cells(this);
			// Default must exist before the parameterless Columns.Add or Rows.Add is called,
			// because they read their size from it.
			Default = new TableDefault(this);
			Default.TextStyle = Joist.Setting.Style;
		}
		public Columns Columns => _Columns;
		public Rows Rows => _Rows;
		public Cells Cells => _Cells;

		public TableDefault Default { get => _Default;  private set => _Default = value; }

		/// <summary>
		/// Each pair is (row, column). A row-merge pair hides the horizontal line along the top of
		/// that cell, joining it to the cell above; a column-merge pair hides the vertical line
		/// along its left edge, joining it to the cell on its left.
		/// </summary>
		private List<Pair<int>> rowMerges;
		private List<Pair<int>> columnMerges;
		/// <summary>
		/// Set by Fill; tells Load that row 0 is the title row and must keep its TitleHeight.
		/// </summary>
		private bool hasTitleRow;
		/// <summary>
		/// Records one hidden line; a MergeType other than Row or Column is ignored. Duplicate
		/// pairs are kept, and Load only tests whether any pair matches.
		/// </summary>
		public void Merge(MergeType type, int i, int j)
		{
			if (type == MergeType.Row)
				rowMerges.Add(new Pair<int>(i, j));
			else if (type == MergeType.Column)
				columnMerges.Add(new Pair<int>(i, j));
		}
		/// <summary>
		/// Steps the column from j for Column merges, or the row from i for Row merges, up to but
		/// not including to. Example: Merge(Column, 2, 1, 4) adds (2,1), (2,2) and (2,3), hiding
		/// the vertical lines left of columns 1 to 3 in row 2. If to is not above the start,
		/// nothing is added.
		/// </summary>
		public void Merge(MergeType type, int i, int j, int to)
		{
			int to_ = type == MergeType.Column ? j : i;
			for (int c = to_; c < to; c++)
			{
				if (type == MergeType.Column)
					Merge(type, i, c);
				else
					Merge(type, c, j);
			}
		}
		/// <summary>
		/// Summed on every read, so it follows later width changes.
		/// </summary>
		public double Width
		{
			get
			{
				double width = 0;
				for (int j = 0; j < Columns.Length; j++)
				{
					width += Columns[j].Width;
				}
				return width;
			}
		}
		public double Height
		{
			get
			{
				double height = 0;
				for (int i = 0; i < Rows.Length; i++)
				{
					height += Rows[i].Height;
				}
				return height;
			}
		}
		/// <summary>
		/// Lays the grid out from the origin downwards: x grows to the right per column and y falls
		/// by each row's height. Both loops run one step past the last index, reusing the last row
		/// or column size, so the closing bottom and right edges are drawn.
		/// </summary>
		public void Load()
		{
			double y = 0;
			for (int rowIndex = 0; rowIndex <= Rows.Length; rowIndex++)
			{
				// Row 0 gets HeaderHeight here, unless Fill added it as the title row. With no rows
				// or no columns, the indexers below throw.
				if (rowIndex == 0 && !hasTitleRow)
				{
					Rows[rowIndex].Height = Default.HeaderHeight;
				}
				// On the extra pass rI points at the last row and y is at the table's bottom edge.
				// Example: with 3 rows, rowIndex 3 gives rI 2.
				int rI = Rows.Length == rowIndex ? rowIndex - 1 : rowIndex;
				Row row = Rows[rI];
				double height = row.Height;
				double x = 0;
				for (int columnIndex = 0; columnIndex <= Columns.Length; columnIndex++)
				{
					int cI = Columns.Length == columnIndex ? columnIndex - 1 : columnIndex;
					Column column = Columns[cI];
					double width = column.Width;
					// Each step draws the top edge (ll to ur) and the left edge (ll to ul) of the
					// cell at (rowIndex, columnIndex).
					Point ll = new Point(x, y);
					Point ur = new Point(x + width, y);
					Point ul = new Point(x, y - height);
					Line horLine = new Line(ll, ur);
					// Outer edges take the border colour: the top edge of row 0 and the bottom
					// edge drawn on the extra row pass. The XData key records which kind of line
					// it is.
					if (rowIndex == 0 || (rI == rowIndex - 1))
					{
						horLine.Color = Default.Colors.Border;
						horLine.XData["VALDANEX_LISTOFER_TBL_BRDR"] = String.Empty;
					}
					else
					{
						horLine.Color = Default.Colors.Rows;
						horLine.XData["VALDANEX_LISTOFER_TBL_HORLINE"] = String.Empty;
					}
					Line verLine = new Line(ll, ul);
					// Likewise the left edge of column 0 and the right edge drawn on the extra
					// column pass are borders.
					if (columnIndex == 0 || (cI == columnIndex - 1))
					{
						verLine.Color = Default.Colors.Border;
						verLine.XData["VALDANEX_LISTOFER_TBL_BRDR"] = String.Empty;
					}
					else
					{
						verLine.Color = Default.Colors.Columns;
						verLine.XData["VALDANEX_LISTOFER_TBL_VERLINE"] = String.Empty;
					}
					// On the extra column pass (cI != columnIndex) the horizontal segment would
					// lie beyond the right edge, so it is skipped; the extra row pass skips
					// vertical lines below the table the same way. A matching merge pair hides the
					// line for that exact cell.
					if (!rowMerges.Any(p => p.One == rowIndex && p.Two == columnIndex) && (cI == columnIndex))
						Add(horLine);
					if (!columnMerges.Any(p => p.One == rowIndex && p.Two == columnIndex) && (rI == rowIndex))
						Add(verLine);

					// The indexer creates an empty cell when none exists, also for the extra row
					// and column indices; their null Value is skipped.
					Cell cell = Cells[rowIndex, columnIndex];
					IEnumerable<Entity> values = cell.Value;
					if (values != null)
					{
						// Cell centre offset. Example: a 1.5 by 0.5 cell at x 0, y 0 gives (0.75,
						// -0.25); with Move false the entities keep their own position.
						Vector vector = new Vector(x + width / 2, y - height / 2, 0);
						if (cell.Move)
							values.Move(vector);
						AddRange(values);
					}
					x += width;
				}
				y -= height;
			}
			// Runs after all entities are added, so every Text and MText in the table, including
			// an Entity given as a title, gets the default style.
			this.OfType<Text>().ToList().ForEach(t => t.Style = Default.TextStyle);
			this.OfType<MText>().ToList().ForEach(t => t.Style = Default.TextStyle);
		}
		/// <summary>
		/// Columns are added first because Rows[0].Merge() loops over the current column count.
		/// overHeader shifts the header and data rows down by one when a title exists. When load is
		/// false, Load must be called later.
		/// </summary>
		internal void Fill(object title, DataTable data, bool load)
		{
			int overHeader = title == null ? 0 : 1;
			hasTitleRow = title != null;
			for (int i = 0; i < data.Columns.Count; i++)
			{
				Columns.Add();
			}
			if (title != null)
			{
				Rows.Add(Default.TitleHeight);
				// A non-Entity title becomes left-aligned text from ToString(); an Entity title is
				// used as given but recoloured, shifted and tagged the same way.
				if (title as Entity == null)
				{
					Text titleText = new Text(title.ToString());
					titleText.Align.Horizontal = HorizontalAlign.Left;
					titleText.Color = Default.Colors.Title;
					titleText.XData["VALDANEX_LISTOFER_TITLE_TXT"] = String.Empty;
					titleText.Move((-0.5), 0);
					Cells[0, 0].Value = titleText.ToEntities<Entity>();
				}
				else
				{
					Entity ent = (title as Entity);
					ent.Color = Default.Colors.Title;
					ent.Move((-0.5), 0);
					ent.XData["VALDANEX_LISTOFER_TITLE_TXT"] = String.Empty;
					Cells[0, 0].Value = ent.ToEntities<Entity>();
				}
				// Hides the interior vertical lines of the title row so the title spans the full
				// width.
				Rows[0].Merge();
			}
			Rows.Add(Default.HeaderHeight);
			for (int column = 0; column < data.Columns.Count; column++)
			{
				Text columnTitle = new Text(data.Columns[column].ColumnName);
				columnTitle.Color = Default.Colors.Header;
				columnTitle.XData["VALDANEX_LISTOFER_COLTITLE_TXT"] = String.Empty;
				Cells[overHeader, column].Value = columnTitle.ToEntities<Entity>();
			}
			for (int row = 0; row < data.Rows.Count; row++)
			{
				Rows.Add();
				for (int column = 0; column < data.Columns.Count; column++)
				{
					Text text = new Text(data.Rows[row][column].ToString());
					text.Color = Default.Colors.Text;
					text.XData["VALDANEX_LISTOFER_GLOBAL_TXT"] = String.Empty;
					// Data row r lands in table row r + overHeader + 1; with a title, data row 0
					// is table row 2.
					Cells[row + overHeader + 1, column].Value = text.ToEntities<Entity>();
				}
			}
			if (load)
				Load();
		}
	}
    /// <summary>
    /// Holds the ordered column list; Column.Index is the position in it, found by a search on each
    /// read.
    /// </summary>
    public class Columns
    {
        internal readonly List<Column> Values;
        internal readonly Table Table;

        internal Columns(Table table)
        {
            Values = new List<Column>();
            Table = table;
        }
        public Column this[int j]
        {
            get
            {
                return Values[j];
            }
        }
        public int Length => Values.Count;
        public Column Add(double width)
        {
            Column column = new Column(this, width);
            Values.Add(column);
            return column;
        }
        public Column Add()
        {
            return Add(Table.Default.Width);
        }
		/// <summary>
		/// Sets every existing column to one width; columns added later still use Default.Width.
		/// </summary>
		public void Width(double width)
		{
			foreach (var c in Values)
			{
				c.Width = width;
			}
		}
	}
    public class Column
    {
        private readonly Columns Columns;
        public double Width;
        internal Column(Columns columns, double width)
        {
            Width = width;
            Columns = columns;
        }
        public int Index => Columns.Values.IndexOf(this);
        /// <summary>
        /// Hides the interior horizontal lines of this column for rows 1 to Length-1 as they exist
        /// now; rows added afterwards are not merged.
        /// </summary>
        public void Merge()
        {
            for (int i = 1; i < Columns.Table.Rows.Length; i++)
            {
                Columns.Table.Merge(MergeType.Row, i, Index);
            }
        }
    }
    public class Rows
    {
        internal readonly List<Row> Values;
        internal readonly Table Table;

        internal Rows(Table table)
        {
            Values = new List<Row>();
            Table = table;
        }
        public Row this[int i]
        {
            get
            {
                return Values[i];
            }
        }
        public int Length => Values.Count;
        public Row Add(double height)
        {
            Row row = new Row(this, height);
            Values.Add(row);
            return row;
        }
        public Row Add()
        {
            return Add(Table.Default.Height);
        }
        public void Height(double height)
        {
            foreach(var row in Values)
            {
                row.Height = height;
            }
        }
    }
    public class Row
    {
        private readonly Rows Rows;
        public double Height;
        internal Row(Rows rows, double height)
        {
            Height = height;
            Rows = rows;
        }
        public int Index => Rows.Values.IndexOf(this);
        /// <summary>
        /// Hides the interior vertical lines of this row for the columns existing at the call; with
        /// fewer than two columns nothing is recorded.
        /// </summary>
        public void Merge()
        {
            for (int i = 1; i < Rows.Table.Columns.Length; i++)
            {
                Rows.Table.Merge(MergeType.Column, Index, i);
            }
        }
    }
    public class Cells
    {
        internal readonly Table Table;
        private readonly List<Cell> Values;
        internal Cells(Table table)
        {
            Table = table;
            Values = new List<Cell>();
        }
        /// <summary>
        /// Cells are created on first access and kept, so each (i, j) appears once and
        /// SingleOrDefault meets no duplicates. Each lookup scans all stored cells.
        /// </summary>
        public Cell this[int i, int j]
        {
            get
            {
                var v = Values.SingleOrDefault(c => c.i == i && c.j == j);
                if(v == null)
                {
                    v = new Cell(i, j);
                    Values.Add(v);
                }
                return v;
            }
        }
    }
    public class Cell
    {
        public int i, j;
        public IEnumerable<Entity> Value;
        /// <summary>
        /// True by default, so Load shifts Value to the cell centre; false places the entities
        /// where they are.
        /// </summary>
        public bool Move;
        internal Cell(int i, int j)
        {
            Move = true;
            this.i = i;
            this.j = j;
        }
    }
    public class TableDefault
    {
        private readonly Table Refrence;
        public readonly TableColors Colors;
        public double Width;
        public double Height;
        public double TitleHeight;
        public double HeaderHeight;
		private string _TextStyle;

		/// <summary>
		/// Width and Height feed the parameterless Columns.Add and Rows.Add; TitleHeight and
		/// HeaderHeight are used by Fill and Load.
		/// </summary>
		public TableDefault(Table refrence)
        {
            Width = 1.5;
            Height = 0.5;
            TitleHeight = 0.75;
            HeaderHeight = 0.6;
            Refrence = refrence;
            Colors = new TableColors(this);
        }

		public string TextStyle { get => _TextStyle;  set => _TextStyle = value; }
	}
    public class TableColors
    {
        private readonly TableDefault Refrence;
        public Color Border;
        public Color Columns;
        public Color Rows;
        public Color Title;
        public Color Header;
        public Color Text;
        /// <summary>
        /// Border colours outer edges, Columns and Rows the interior vertical and horizontal lines,
        /// and Title, Header and Text the entities Fill creates.
        /// </summary>
        internal TableColors(TableDefault refrence)
        {
            Border = Color.Magenta;
            Columns = Color.Yellow;
            Rows = Color.Cyan;
            Title = Color.Cyan;
            Header = Color.Green;
            Text = Color.Green;
            Refrence = refrence;
        }
    }
}
