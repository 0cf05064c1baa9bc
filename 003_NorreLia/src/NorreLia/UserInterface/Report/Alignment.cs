/*
 * Holds a cell's horizontal and vertical alignment as two plain get and set properties with no
 * checks; Cell keeps one in its Align property.
 */
namespace NorreLia.UserInterface.Report
{
    public class Alignment
    {
        private HorizontalAlign _horizontalAlignment;
        private VerticalAlign _verticalAlignment;

        public VerticalAlign VerticalAlignment
        {
            get { return _verticalAlignment; }
            set { _verticalAlignment = value; }
        }

        public HorizontalAlign HorizontalAlignment
        {
            get { return _horizontalAlignment; }
            set { _horizontalAlignment = value; }
        }
    }
}
