/*
 * Builds a report paragraph of text and image items and renders it as an HTML p element. Alignment
 * and margins are shared through two static defaults: setting Align or Margins on any paragraph
 * rewrites the default, and every Add resets the paragraph's own alignment and margins from those
 * defaults. So the value set last on any paragraph reaches each paragraph that adds content
 * afterwards. Plain strings added without a style take the style of the paragraph's latest text
 * item.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using NorreLia.Common.Core;

namespace NorreLia.UserInterface.Report
{
    public class ReportParagraph:ReportBase
    {
        #region fields
        /// <summary>
        /// Items in the order they were added; ToHtml renders them in this order and Add(string)
        /// searches it from the end.
        /// </summary>
        List<ReportBase> _innerContent;
        public static TextAlign AlignDefault =TextAlign.Left;
        TextAlign _align;

        /// <summary>
        /// Each Add gives the paragraph a copy of this default, so editing one paragraph's margins
        /// afterwards leaves the other paragraphs alone.
        /// </summary>
        public static Margins MarginDefault=new Margins(){Left=5};
        Margins _margins;
        #endregion fields
        #region Constructors
        public ReportParagraph()
        {
            _innerContent=new List<ReportBase>();
            // An empty paragraph starts with a fresh Margins and the enum's zero alignment, not
            // the static defaults; those apply only once content is added.
            _margins=new Margins();
        }
        public ReportParagraph(ReportImage content)
        {
            _innerContent=new List<ReportBase>();
            _margins=new Margins();
            Add(content);
        }
        public ReportParagraph(ReportText content)
        {
            _innerContent=new List<ReportBase>();
            _margins=new Margins();
            Add(content);
        }
        public ReportParagraph(string content)
        {
            _innerContent=new List<ReportBase>();
            _margins=new Margins();
            Add(content);
        }
        public ReportParagraph(string content,TextStyle textStyle)
        {
            _innerContent=new List<ReportBase>();
            _margins=new Margins();
            Add(content, textStyle);
        }
        #endregion Constructors
        #region properties

        public TextAlign Align
        {
            get { return _align; }
            set
            {
                // Also writes the shared default, so content added to any paragraph after this
                // takes this alignment.
                AlignDefault=value;
                _align = value;
            }
        }

        /// <summary>
        /// Setting this also overwrites MarginDefault; paragraphs that add content later take a
        /// copy of it.
        /// </summary>
        public Margins Margins
        {
            get { return _margins; }
            set
            {
                MarginDefault=value;
                _margins = value;
            }
        }

        #endregion properties
        #region Methods
        public override HtmlControl ToHtml()
        {
            HtmlAnchor anchor=new HtmlAnchor();
            StringBuilder strBld=new StringBuilder();
            var stringWriter=new StringWriter(strBld);
            HtmlTextWriter htmlWriter=new HtmlTextWriter(stringWriter);
            // The p tag is written by hand, with inline margin styles in pixels and an align
            // attribute holding the TextAlign name; the child items are rendered inside an anchor
            // written between the p tags.
            htmlWriter.WriteBeginTag("p");
            htmlWriter.Write(" Style=\"");
            htmlWriter.Write("margin-left:" + Margins.Left +"px;");
            htmlWriter.Write("margin-right:" + Margins.Right + "px;");
            htmlWriter.Write("margin-top:" + Margins.Top + "px;");
            htmlWriter.Write("margin-bottom:" + Margins.Bottom +"px");
            htmlWriter.Write("\"");
            htmlWriter.WriteAttribute("align", Align.ToString());
            htmlWriter.Write(">");
            foreach (ReportBase content in _innerContent)
            {
                anchor.Controls.Add(content.ToHtml());
            }
            anchor.RenderControl(htmlWriter);
            htmlWriter.WriteEndTag("p");
            // The anchor's content is then replaced by the whole markup string, so the returned
            // control carries the p element inside the anchor instead of the child controls.
            anchor.InnerHtml = strBld.ToString();
            return anchor;
        }

        public void Add(ReportText content)
        {
            _innerContent.Add(content);
            _align = AlignDefault;
            // Takes a fresh copy of the default, so no Add leaves the paragraph holding the
            // MarginDefault instance itself; only the Margins setter makes the two share one
            // instance.
            _margins = CopyMarginDefault();
        }

        public void Add(ReportImage content)
        {
            _innerContent.Add(content);
            _align = AlignDefault;
            _margins = CopyMarginDefault();
        }

        public void Add(string content)
        {
            // Walks back from the last item to the latest exact ReportText and reuses its
            // TextStyle instance, so both texts share one style object; for items [bold text,
            // image], a new string comes out bold. With no ReportText present, TextStyle.Default
            // is used.
            for (int i = _innerContent.Count - 1; i >= 0; i--)
            {
                if (_innerContent[i].GetType() == typeof(ReportText))
                {
                    Add(content, ((ReportText)_innerContent[i]).TextStyle);
                    return;
                }
            }
            Add(content, TextStyle.Default);
        }

        public void Add(string content, TextStyle textStyle)
        {  
            var rt=new ReportText();
            rt.Text= content;
            rt.TextStyle = textStyle;
            // Add(ReportText) resets the alignment and margins to the defaults.
            Add(rt);
        }

        private static Margins CopyMarginDefault()
        {
            return new Margins(){Left=MarginDefault.Left,Right=MarginDefault.Right,Top=MarginDefault.Top,Bottom=MarginDefault.Bottom};
        }

        #endregion Methods
    }
}
