using System.Drawing;
using System.Web.UI.HtmlControls;
using NorreLia.UserInterface.Report;
using Xunit;

namespace NorreLia.Tests
{
    public class UserInterfaceTests
    {
        [Fact]
        public void ReportTableCellSpanningRowsHidesTheCellsBelowIt()
        {
            // The report dialog's Smax table: the first column's cell spans every row.
            var table = new ReportTable(3, 3) { Size = new SizeF(1, 40) };
            table.Cells[0][0].RowSpan = 3;
            table.Cells[0][1].Add(new ReportParagraph("18-7-5-3"));

            var html = (HtmlTable)table.ToHtml();

            Assert.Equal(new[] { 3, 2, 2 }, new[] { html.Rows[0].Cells.Count, html.Rows[1].Cells.Count, html.Rows[2].Cells.Count });
            Assert.Equal("100%", html.Width);
        }
    }
}
