/*
 * Builds a grid drawing out of lines and text. FillFromDataTable adds one column per DataTable
 * column, an optional title row, a header row and one row per data row, and fills the cells with
 * text entities. Load then walks the grid, adds border and separator lines, and places the cell
 * contents. Merge calls record (row, column) pairs that Load reads to leave out single lines, so
 * merges must be recorded before Load runs. Rows stack downward along negative y from the origin.
 */
using NorreLia.Data;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
    public class Table : Drawable
    {
        /// <summary>
        /// Each pair is the (row, column) of a cell whose top horizontal line Load leaves out.
        /// </summary>
        private List<Pair<int>> rowMerges = new List<Pair<int>>();
        /// <summary>
        /// Each pair is the (row, column) of a cell whose left vertical line Load leaves out.
        /// </summary>
        private List<Pair<int>> columnMerges = new List<Pair<int>>();
        /// <summary>
        /// Set by FillFromDataTable. When true, Load keeps row 0's own height instead of forcing
        /// the header height on it.
        /// </summary>
        private bool hasTitleRow;

        public Columns Columns { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public Rows Rows { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public Cells Cells { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public TableDefault Default { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; } = new TableDefault();

        /// <summary>
        /// Records one (i, j) pair, read by Load as row i and column j. Any other MergeType value
        /// records nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Merge(MergeType type, int i, int j) 
        {
            if (type == MergeType.Row) 
            {
                rowMerges.Add(new Pair<int>(i,j));
            }
            else if (type == MergeType.Column)
            {
                columnMerges.Add(new Pair<int>(i,j));
            }
        }

        /// <summary>
        /// Records a run of pairs that stops before to. For Column it steps the column from j; for
        /// Row it steps the row from i. For example, Merge(Column, 2, 1, 4) records (2,1), (2,2)
        /// and (2,3). Nothing is recorded when to is not above the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Merge(MergeType type, int i, int j, int to) 
        {
            var index = type == MergeType.Column ? j : i;
            for (var o = index; o < to; o++)
            {
                if (type == MergeType.Column) 
                {
                    Merge(type, i, o);
                }
                else
                {
                    Merge(type, o, j);
                }
            }
        }

        public double Width { [MethodImpl(MethodImplOptions.NoInlining)] get {
            var result = 0d;
            for (var i = 0; i < Columns.Length; i++)
            {
                result += Columns[i].Width;
            }
            return result;
        }}

        public double Height { [MethodImpl(MethodImplOptions.NoInlining)] get {
            var result = 0d;
            for (var i = 0; i < Rows.Length; i++)
            {
                result += Rows[i].Height;
            }
            return result;
        }}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load() 
        {
            var y = 0d;

            // Both loops run one pass past the last row and column so the closing bottom and right
            // lines get drawn. For that extra pass, rowIndex and columnIndex clamp to the last
            // real row or column.
            for (var row = 0; row <= Rows.Length; row++)
            {
                if (row == 0 && !hasTitleRow)
                {
                    // Row 0 gets the header height here, unless it was added as the title row.
                    Rows[row].Height = Default.HeaderHeight;
                }

                var rowIndex = row == Rows.Length ? row - 1 : row;
                var height = Rows[rowIndex].Height;
                var x = 0d;

                for (var column = 0; column <= Columns.Length; column++)
                {
                    var columnIndex = column == Columns.Length ? column - 1 : column;
                    var width = Columns[columnIndex].Width;

                    // p1 is the cell's top-left corner, p2 ends its top edge and p3 ends its left
                    // edge, with y decreasing downward.
                    var p1 = new Point(x, y);
                    var p2 = new Point(x + width, y);
                    var p3 = new Point(x, y - height);

                    var line = new Line(p1, p2);
                    // The top line of the grid and the extra bottom pass get the border color, and
                    // inner horizontal lines get the row color. Each line is tagged with an empty
                    // XData entry whose key differs by line kind.
                    if (row == 0 || rowIndex == row - 1)
                    {
                        line.Color = Default.Colors.Border;
                        line.XData[Resources2.Strings.Get(4074)] = string.Empty;
                    }
                    else
                    {
                        line.Color = Default.Colors.Rows;
                        line.XData[Resources2.Strings.Get(4126)] = string.Empty;
                    }

                    var line2 = new Line(p1, p3);
                    if (column == 0 || columnIndex == column - 1)
                    {
                        line2.Color = Default.Colors.Border;
                        line2.XData[Resources2.Strings.Get(4074)] = string.Empty;
                    }
                    else
                    {
                        line2.Color = Default.Colors.Columns;
                        line2.XData[Resources2.Strings.Get(4184)] = string.Empty;
                    }

                    // Take columns 10 and 20 wide and one row 5 high. Row 0 adds top lines
                    // spanning 0–10 and 10–30, plus vertical lines at x 0, 10 and 30. The extra
                    // row pass adds only the bottom lines at y -5, and the extra column pass adds
                    // only vertical lines.
                    if (!rowMerges.Any(p => p.One == row && p.Two == column) && columnIndex == column) 
                    {
                        this.Add(line);
                    }

                    if (!columnMerges.Any(p => p.One == row && p.Two == column) && rowIndex == row) 
                    {
                        this.Add(line2);
                    }

                    var cell = Cells[row, column];
                    var content = cell.Value;

                    if (content != null)
                    {
                        // Content marked to move is centred in its cell. For example, x 10, width
                        // 20, y -5 and height 5 give (20, -7.5).
                        if (cell.Move)
                        {
                            content.Move(new Vector(x + width / 2, y - height / 2));
                        }
                        AddRange(content);
                    }

                    x += width;
                }

                y -= height;
            }

            // Styles every Text and MText child, including cell contents just added. ToList
            // materializes each filtered set before the style is applied.
            this.OfType<Text>().ToList().ForEach(ApplyTextStyle);
            this.OfType<MText>().ToList().ForEach(ApplyMTextStyle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillFromDataTable(object title, DataTable table, bool load) 
        {
            // headerRow is the index of the column-name row: 1 when a title row sits above it,
            // else 0. Data rows start right after it.
            var headerRow = title == null ? 0 : 1;
            hasTitleRow = title != null;

            for (var m = 0; m < table.Columns.Count; m++)
            {
                Columns.Add();
            }

            if (title != null)
            {
                // The title goes in cell [0,0] and row 0 is merged. A non-entity title becomes
                // left-aligned text from its ToString. Either form is shifted left by half a unit,
                // colored and tagged as the title.
                Rows.Add(Default.TitleHeight);

                var entity = title as Entity;
                if (entity == null)
                {
                    var t = new Text(title.ToString());
                    t.Align.Horizontal = HorizontalAlign.Left;
                    t.Color = Default.Colors.Title;
                    t.XData[Resources2.Strings.Get(4242)] = string.Empty;
                    t.Move(-0.5, 0);
                    Cells[0,0].Value = t.ToEntities<Entity>();
                }
                else
                {
                    entity.Color = Default.Colors.Title;
                    entity.Move(-0.5, 0);
                    entity.XData[Resources2.Strings.Get(4242)] = string.Empty;
                    Cells[0,0].Value = entity.ToEntities<Entity>();
                }

                Rows[0].Merge();
            }

            Rows.Add(Default.HeaderHeight);
            for (var m = 0; m < table.Columns.Count; m++)
            {
                var header = new Text(table.Columns[m].ColumnName);
                header.Color = Default.Colors.Header;
                header.XData[Resources2.Strings.Get(4296)] = string.Empty;
                Cells[headerRow, m].Value = header.ToEntities<Entity>();
            }

            for (var p = 0; p < table.Rows.Count; p++)
            {
                Rows.Add();
                for (var q = 0; q < table.Columns.Count; q++)
                {
                    // Each value goes through ToString, so a DBNull field gives an empty string.
                    var text = new Text(table.Rows[p][q].ToString());
                    text.Color = Default.Colors.Text;
                    text.XData[Resources2.Strings.Get(4356)] = string.Empty;
                    Cells[p + headerRow + 1, q].Value = text.ToEntities<Entity>();
                }
            }

            // With load false, the caller has to call Load later to produce the lines and place
            // the contents.
            if (load)
            {
                Load();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyTextStyle(Text a)
        {
            a.Style = Default.TextStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyMTextStyle(MText a)
        {
            a.Style = Default.TextStyle;
        }
    }
}
