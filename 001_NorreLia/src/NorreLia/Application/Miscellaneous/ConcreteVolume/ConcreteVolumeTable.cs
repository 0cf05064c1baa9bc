
/*
 * Builds a three-column table for concrete volume results, whose first row is merged and holds a
 * title text.
 */
namespace NorreLia.Application.Miscellaneous.ConcreteVolume
{
	public class ConcreteVolumeTable : Table
	{
		private readonly VolumeResult[] results;
		private void LoadHeader()
		{
			this.Columns.Add(1.5);
			this.Columns.Add(1.0);
			this.Columns.Add(1.0);
			this.Rows.Add(1.0).Merge();
			Text text = new Text("باستخراج فلزات گرانبها همانند طلا، نقره، پالادیوم، پلاتین، ایریدیم و غیره باشد");
			text.Height = 0.3;
			text.Color = Default.Colors.Title;
			text.XData["COLOR"] = string.Empty;
			text.Move(1.0, 0.0, 0.0);
			this.Cells[0, 0].Value = text;
			// Load runs only after the columns, the row and the title cell are set, so it works on
			// the finished header.
			this.Load();
		}
	}
}
