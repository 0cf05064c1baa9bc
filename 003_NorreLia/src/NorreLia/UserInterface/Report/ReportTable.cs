/*
 * Models a grid of report cells with table-wide border, margin, size, background and alignment
 * settings, and renders it as an HTML table. The cells live in a jagged array fixed at
 * construction. ApplyProperty fills border or background over rectangles or whole rows. ToHtml
 * turns each cell into a table cell and uses each cell's row and column span to flag the covered
 * cells with Skip so they are left out. The border style and alignment are created on first read,
 * so reading them never yields null.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace NorreLia.UserInterface.Report
{
    public class ReportTable : ReportBase
    {
        #region fields
        /// <summary>
        /// Indexed [row][column]; every slot holds its own Cell from construction.
        /// </summary>
        readonly Cell[][] _cells;
        int[] _columnsWidth;
        int[] _rowsHeight;
        Color _backGroundColor;
        CellEdges<LineProperties> _borderStyle;
        Margins _margins;
         SizeF _size;
        Alignment _align;
         int _rowsCount;
         int _columnsCount;
        #endregion fields
        #region Constructors
        public ReportTable(int rowsCount, int columsCount)
        {
            _margins=new Margins();
            _cells = new Cell[rowsCount][];
            for (int i = 0; i < rowsCount; i++)
            {
                _cells[i] = new Cell[columsCount];
                for (int j = 0; j < columsCount; j++)
                    _cells[i][j] = new Cell();
            }
            _rowsCount = rowsCount;
            _columnsCount = columsCount;
            // Width and height arrays sized to the columns and rows; they hold zeros until a
            // caller writes into them through the properties.
            _columnsWidth=new int[columsCount];
            _rowsHeight=new int[rowsCount];
        }
        #endregion Constructors
        #region Properties

        public Cell[][] Cells
        {
            get { return _cells; }
        }

        public int[] ColumnsWidth
        {
            get { return _columnsWidth; }

        }
        public int[] RowsHeight
        {
            get { return _rowsHeight; }

        }

        public Color BackGroundColor
        {
            get { return _backGroundColor; }
            set { _backGroundColor = value; }
        }

        public CellEdges<LineProperties> BorderStyle
        {
            get
            {
                // Created on first read with four fresh LineProperties, so ToHtml can read each
                // edge without a null check.
                if (_borderStyle == null)
                {
                    _borderStyle = new CellEdges<LineProperties>();
                    _borderStyle.Bottom = new LineProperties();
                    _borderStyle.Top = new LineProperties();
                    _borderStyle.Right = new LineProperties();
                    _borderStyle.Left = new LineProperties();

                }
                return _borderStyle;
            }
            set { _borderStyle = value; }
        }

        public Margins Margins
        {
            get { return _margins; }
            set { _margins = value; }
        }
        public SizeF Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public Alignment Align
        {
            get
            {
                if (_align == null)
                {
                    _align = new Alignment();
                }
                return _align;
            }
            set { _align = value; }
        }

        #endregion properties
        #region Methods

        public Cell[] GetRow(int rowNumber)
        {
            return Cells[rowNumber];
        }
        #region ApplyProperty
        /// <summary>
        /// Offsets are counts: rows row to row+rowOffset-1 and columns column to
        /// column+columnOffset-1 are set. For row 1, column 2 and offsets 2 and 3, that is rows 1–2
        /// by columns 2–4. A zero or negative offset changes nothing, and a range past the grid
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void ApplyProperty(int row, int column, int rowOffset, int columnOffset, BorderStyle borderStyle)
        {
            for (int i = row; i < rowOffset+row; i++)
            {
                for (int j = column; j < columnOffset+column; j++)
                {
                    Cells[i][j].BorderStyle = borderStyle;
                }
            }
        }

        public void ApplyProperty(int row, int column, int rowOffset, int columnOffset, Color backGroundColor)
        {
            for (int i = row; i < rowOffset+row; i++)
            {
                for (int j = column; j < columnOffset+column; j++)
                {
                    Cells[i][j].BackGroundColor = backGroundColor;
                }
            }
        }

        /// <summary>
        /// Same row range as above, but every cell of each row is set.
        /// </summary>
        public void ApplyProperty(int row, int rowOffset, Color backGroundColor)
        {
            for (int i = row; i < rowOffset+row; i++)
            {
                for (int j = 0; j < Cells[i].Length; j++)
                {
                    Cells[i][j].BackGroundColor = backGroundColor;
                }
            }
        }

        public void ApplyProperty( int row, int rowOffset, BorderStyle borderStyle)
        {
            for (int i = row; i < rowOffset+row; i++)
            {
                for (int j = 0; j < Cells[i].Length; j++)
                {
                    Cells[i][j].BorderStyle = borderStyle;
                }
            }
        }
        #endregion ApplyProperty

        public override HtmlControl ToHtml()
        {
            HtmlTable table = new HtmlTable();
            table.Style.Add(HtmlTextWriterStyle.BorderCollapse, "collapse");
            // An empty color leaves the bgcolor attribute unset.
            if (!BackGroundColor.IsEmpty)
                table.BgColor = ColorTranslator.ToHtml(BackGroundColor);
            // Each edge becomes CSS text made of the thickness in pixels, the line type and the
            // HTML color; a thickness of 1 gives "1px " followed by the type and color.
            table.Style.Add("border-bottom",
                BorderStyle.Bottom.Thickness +"px " + BorderStyle.Bottom.LineType +
                " " + ColorTranslator.ToHtml(BorderStyle.Bottom.Color));
            table.Style.Add("border-Top",
                BorderStyle.Top.Thickness +"px " + BorderStyle.Top.LineType +
                " " + ColorTranslator.ToHtml(BorderStyle.Top.Color));
            table.Style.Add("border-Left",
                BorderStyle.Left.Thickness + "px " + BorderStyle.Left.LineType +
                " " + ColorTranslator.ToHtml(BorderStyle.Left.Color));
            table.Style.Add("border-Right",
                BorderStyle.Right.Thickness + "px " + BorderStyle.Right.LineType +
                " " + ColorTranslator.ToHtml(BorderStyle.Right.Color));
            table.Style.Add(HtmlTextWriterStyle.MarginLeft, Margins.Left + "px ");
            table.Style.Add(HtmlTextWriterStyle.MarginRight, Margins.Right + "px ");
            table.Style.Add(HtmlTextWriterStyle.MarginTop, Margins.Top + "px ");
            table.Style.Add(HtmlTextWriterStyle.MarginBottom, Margins.Bottom + "px ");
            if (!Size.IsEmpty)
            {
                // A width of 1 or less is read as a fraction and written as a percentage, so 0.5
                // gives "50%"; larger widths are written as a plain number. Height is always
                // written as a plain number.
                if (Size.Width <= 1)
                    table.Width = (Size.Width * 100).ToString(System.Globalization.CultureInfo.InvariantCulture) + "%";
                else
                    table.Width = Size.Width.ToString();
                table.Height = Size.Height.ToString();
            }
            table.CellPadding = 0;
            table.CellSpacing = 0;
            if (Align != null)
            {
                table.Align = Align.HorizontalAlignment.ToString();
            }
            HtmlTableRow row;
            HtmlTableCell cell;
            int rowSpan = 0;
            // Skip flags are set on the Cell objects themselves and stay set after the call; a
            // cell flagged by an earlier span is not rendered.
            for (int i = 0; i < _rowsCount; i++)
            {
                row = new HtmlTableRow();
                int colSpan = 0;
                for (int j = 0; j < _columnsCount; j++)
                {
                    if (!Cells[i][j].Skip)
                    {
                        cell = (HtmlTableCell)Cells[i][j].ToHtml();
                        row.Cells.Add(cell);
                        // Negative spans count as zero. For a cell at (0,0) with ColumnSpan 2 and
                        // RowSpan 2, the first loop flags (0,0) and (0,1), and the nested loop
                        // flags (0,0), (0,1), (1,0) and (1,1). Row 0 then renders only this cell
                        // and row 1 starts at column 2. With ColumnSpan 0, the nested loop still
                        // covers one column.
                        colSpan = Math.Max(0, Cells[i][j].ColumnSpan);
                        rowSpan = Math.Max(0, Cells[i][j].RowSpan);
                        for (int k = j; k < Math.Min(j + colSpan, Cells[i].Length); k++)
                        {
                            Cells[i][k].Skip = true;
                        }
                        // Marks the cells below across the spanned columns, so a cell spanning
                        // both rows and columns also hides the lower-right block.
                        for (int k = i; k < Math.Min(i + rowSpan, Cells.Length); k++)
                        {
                            for (int m = j; m < Math.Min(j + Math.Max(1, colSpan), Cells[k].Length); m++)
                                Cells[k][m].Skip = true;
                        }
                    }
                }
                table.Rows.Add(row);
            }
            return table;
        }
        #endregion Methods

    }
}
