/*
 * Renders a text run as HTML font markup and defines the text style it uses. A TextStyle stores
 * each setting as nullable or empty and falls back, property by property, to the static Default
 * instance, which sets every value in its static constructor. A ReportText built with a fresh
 * style therefore renders in Default's font, size and color until its own values are set. Later
 * changes to Default reach every style that left that property unset.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace NorreLia.UserInterface.Report
{
    public class ReportText : ReportBase
    {
        #region fields

        string _text;

        /// <summary>
        /// Starts as a style with nothing set, so every property reads from TextStyle.Default.
        /// </summary>
        TextStyle _textStyle;

        Color _backGroundColor;

        #endregion fields
        #region Constructors

        public ReportText()
        {
            _textStyle=new TextStyle();
        }

        #endregion Constructors
        #region Properties

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public TextStyle TextStyle
        {
            get { return _textStyle; }
            set { _textStyle = value; }
        }

        public Color BackGroundColor
        {
            get { return _backGroundColor; }
            set { _backGroundColor = value; }
        }
        #endregion Properties

        #region Methods

        public override HtmlControl ToHtml()
        {
            HtmlAnchor anchor = new HtmlAnchor();
            StringBuilder strBld = new StringBuilder();
            var stringWriter = new StringWriter(strBld);
            HtmlTextWriter htmlWriter = new HtmlTextWriter(stringWriter);
            htmlWriter.Write("<font");

            // Attribute values come from the style getters, so unset values are already replaced
            // by Default's.
            htmlWriter.WriteAttribute("face", _textStyle.FontName);
            // ColorTranslator.ToHtml gives a color name for known colors and #RRGGBB for custom RGB
            // colors.
            htmlWriter.WriteAttribute("Color", ColorTranslator.ToHtml(_textStyle.Color));
            htmlWriter.WriteAttribute("size", _textStyle.Size.ToString());
            htmlWriter.Write(">");
            if (_textStyle.Bold)
            {
                htmlWriter.Write("<b>");
            }
            if (_textStyle.Italic)
            {
                htmlWriter.Write("<i>");
            }
            if (_textStyle.Underline)
            {
                htmlWriter.Write("<u>");
            }
            // Text is written as it is, so any markup it contains becomes part of the output.
            htmlWriter.Write(_text);

            if (_textStyle.Bold)
            {
                htmlWriter.Write("</b>");
            }
            if (_textStyle.Italic)
            {
                htmlWriter.Write("</i>");
            }
            if (_textStyle.Underline)
            {
                htmlWriter.Write("</u>");
            }
            htmlWriter.Write("</font>");
            anchor.InnerHtml = strBld.ToString();
            return anchor;
        }
        #endregion Methods
    }

    public class TextStyle
    {

        #region fields

        bool? _bold;

        /// <summary>
        /// Set once in the static constructor with all its fields filled, so its own getters never
        /// fall back to themselves.
        /// </summary>
        public static readonly TextStyle Default;

        Color _color;


        string _fontName;

        bool? _italic;

        FontSize? _size;

        bool? _underline;

        #endregion fields

        #region Constructors
        static TextStyle()
        {
            Default=new TextStyle()
            {
                Color = Color.Black,
                FontName = "Tahoma",
                Size =  FontSize.H3 ,
                Bold = false,
                Italic = false,
                Underline = false
            };


        }

        /// <summary>
        /// Null and Color.Empty mark unset values, which the getters answer from Default.
        /// </summary>
        public TextStyle()
        {
            _bold = null;
            _color = Color.Empty;
            _italic = null;
            _size = null;
            _underline = null;
        }
        #endregion Constructors

        #region Properties

        public string FontName
        {
            get
            {
                if (_fontName == null)
                    return TextStyle.Default.FontName;
                return _fontName;
            }
            set => _fontName = value;
        }

        public FontSize Size
        {
            get
            {
                // A fresh style, for example, reads Size as FontSize.H3 until Size is assigned.
                if (!_size.HasValue)
                    return TextStyle.Default.Size;
                return _size.Value;
            }
            set => _size = value;
        }

        public Color Color
        {
            get
            {
                if (_color.IsEmpty)
                    return TextStyle.Default.Color;
                return _color;
            }
            set
            {
                // The inner check runs only for an empty value. On Default it shows a message box
                // and keeps the old color, since Default is the fallback for all styles. On any
                // other style, an empty color clears the setting, so the getter returns Default's
                // color again.
                if(value.IsEmpty)
                if(this==TextStyle.Default)
                {
                  System.Windows.Forms.MessageBox.Show("Can not change default color to empty");
                    return;
                }

                _color = value;
            }
        }

        /// <summary>
        /// Bold, Italic and Underline follow the same rule: an unset flag reads Default's value,
        /// which the static constructor sets to false.
        /// </summary>
        public bool Bold
        {
            get
            {
                if (!_bold.HasValue)
                    return TextStyle.Default.Bold;
                return _bold.Value;
            }
            set => _bold = value;
        }

        public bool Italic
        {
            get
            {
                if (!_italic.HasValue)
                    return TextStyle.Default.Italic;
                return _italic.Value;
            }
            set => _italic = value;
        }

        public bool Underline
        {
            get
            {
                if (!_underline.HasValue)
                    return TextStyle.Default.Underline;
                return _underline.Value;
            }
            set => _underline = value;
        }

        #endregion Properties
    }
}
