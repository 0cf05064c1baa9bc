/*
 * Models a report table cell that holds paragraphs and tables and renders itself, with its
 * content, to an HtmlTableCell. ToHtml adds each child's HTML in insertion order, then writes
 * size, background colour, spans and one style entry per border. The borders come from
 * BorderStyle, which creates four edges on first read. Each edge copies whatever LineProperties
 * defaults are current at that moment.
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Drawing;
using System.Globalization;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;



namespace NorreLia.UserInterface.Report
{
    public class Cell
    {
        private List<ReportBase> _innerContent;
        private Alignment _align;
        private Color _backGroundColor;
        private CellEdges<LineProperties> _borderStyle;
        private SizeF _size;
        private int _rowSpan;
        private int _columnSpan;
        private bool _skip;

        public CellEdges<LineProperties> BorderStyle
        {
            get
            {
                // A null value, including one set through the setter, is replaced on the next
                // read, so ToHtml always finds four non-null edges.
                if (_borderStyle == null)
                    _borderStyle = new CellEdges<LineProperties>
                                                   {
                                                       Bottom = new LineProperties
                                                                    {

                                                                    },
                                                       Top = new LineProperties
                                                                 {

                                                                 },
                                                       Right = new LineProperties
                                                                   {},
                                                       Left = new LineProperties
                                                                   {},


                                                   };
                return _borderStyle;
            }
            set { _borderStyle = value; }
        }

        public Color BackGroundColor
        {
            get { return _backGroundColor; }
            set { _backGroundColor = value; }
        }

        public Alignment Align
        {
            get { return _align; }
            set { _align = value; }
        }

        public SizeF Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public int RowSpan
        {
            get { return _rowSpan; }
            set { _rowSpan = value; }
        }

        public int ColumnSpan
        {
            get { return _columnSpan; }
            set { _columnSpan = value; }
        }

        public bool Skip
        {
            get { return _skip; }
            set { _skip = value; }
        }
        /// <summary>
        /// Only paragraph and table overloads exist, so other ReportBase kinds cannot be added to a
        /// cell through them.
        /// </summary>
        public void Add(ReportParagraph content)
        {
            _innerContent.Add(content);
        }
        public void Add(ReportTable content)
        {
            _innerContent.Add(content);
        }
        public HtmlControl ToHtml()
        {
            var cell = new HtmlTableCell();
            foreach (var item in _innerContent)
            {
                cell.Controls.Add(item.ToHtml());
            }
            // An empty size, with both width and height zero, writes neither attribute.
            if (!Size.IsEmpty)
            {
               // A width of at most 1 is read as a fraction: 0.5 becomes "50%". A larger width is
               // written as is: 120 becomes "120". Height is always written raw.
               if (Size.Width <= 1)
                    cell.Width = (Size.Width * 100).ToString(CultureInfo.InvariantCulture) + "%";
                else
                    cell.Width = Size.Width.ToString();
                cell.Height = Size.Height.ToString();
            }


            // Written as a known colour name, e.g. "Red", or as a hex value otherwise.
            if (!BackGroundColor.IsEmpty)
                cell.BgColor = ColorTranslator.ToHtml(BackGroundColor);
            
            // A span of zero leaves the attribute off, and any other value is written unchanged.
            if (ColumnSpan!=0)
                cell.ColSpan = ColumnSpan;
            if (RowSpan!=0)
                cell.RowSpan = RowSpan;

            // Each edge becomes thickness, line type name and HTML colour. For example, thickness
            // 1, Solid and Color.Black give "1px Solid Black".
            cell.Style.Add("border-bottom", this.BorderStyle.Bottom.Thickness.ToString() + "px " + this.BorderStyle.Bottom.LineType.ToString() + " " + ColorTranslator.ToHtml(this.BorderStyle.Bottom.Color));
            cell.Style.Add("border-Top", this.BorderStyle.Top.Thickness.ToString() + "px " + this.BorderStyle.Top.LineType.ToString() + " " + ColorTranslator.ToHtml(this.BorderStyle.Top.Color));
            cell.Style.Add("border-Left", this.BorderStyle.Left.Thickness.ToString() + "px " + this.BorderStyle.Left.LineType.ToString() + " " + ColorTranslator.ToHtml(this.BorderStyle.Left.Color));
            cell.Style.Add("border-Right", this.BorderStyle.Right.Thickness.ToString() + "px " + this.BorderStyle.Right.LineType.ToString() + " " + ColorTranslator.ToHtml(this.BorderStyle.Right.Color));
            return cell;
        }


        /// <summary>
        /// The list is created here so that Add and ToHtml never meet a null collection.
        /// </summary>
        public Cell()
        {
            _innerContent = new List<ReportBase>();
        }
    }

    /// <summary>
    /// A generic holder for one value per side, with no defaults of its own. For a reference type,
    /// each side stays null until it is assigned.
    /// </summary>
    public class CellEdges<T>
    {
        private T _left;
        private T _right;
        private T _top;
        private T _bottom;

        public T Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public T Right
        {
            get { return _right; }
            set { _right = value; }
        }

        public T Top
        {
            get { return _top; }
            set { _top = value; }
        }

        public T Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        
    }
}
