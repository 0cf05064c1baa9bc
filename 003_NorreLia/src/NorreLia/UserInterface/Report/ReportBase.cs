/*
 * Base for report elements: it carries a right-to-left flag and the abstract ToHtml that Cell
 * calls on each child.
 */
using System.Web.UI.HtmlControls;

namespace NorreLia.UserInterface.Report
{
    public abstract class ReportBase
    {
        private bool _rightToLeft;
       

        public bool RightToLeft
        {
            get { return _rightToLeft; }
            set { _rightToLeft = value; }
        }
        public abstract HtmlControl ToHtml();
    }
}
