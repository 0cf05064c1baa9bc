/*
 * Holds display settings for a mouse-position readout: label texts, visibility, size, font and
 * alignment. The defaults are the labels "X:" and "Y:", shown, Calibri at 10 points, an empty
 * Size, and no Alignment until one is set.
 */
using System.Drawing;
using NorreLia.UserInterface.Report;

namespace NorreLia.UserInterface.myDiagram
{
    public class MousePosition
    {
        private  Alignment _alignment;

        public  Alignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        private  string _labelX = "X:";

        public  string LabelX
        {
            get { return _labelX; }
            set { _labelX = value; }
        }


        private  string _labelY = "Y:";

        public  string LabelY
        {
            get { return _labelY; }
            set { _labelY = value; }
        }

        private bool _show = true;

        public bool Show
        {
            get { return _show; }
            set { _show = value; }
        }

        private Size _size;
        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// Each instance creates its own Font, so instances do not share one font object.
        /// </summary>
        private Font _font=new Font("Calibri", 10);
        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }
    }
}
