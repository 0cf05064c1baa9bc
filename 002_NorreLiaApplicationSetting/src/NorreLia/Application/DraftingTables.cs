/*
 * Defines a grid cell holding its indices and entities, and a set of per-part table colors tied to
 * the TableDefault it was built from.
 */
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;

namespace NorreLia.Application
{
	public class Cell
	{
		public int i, j;
		public IEnumerable<Entity> Value;
		public bool Move;
		/// <summary>
		/// Internal, so only this assembly creates cells; indices are stored unchecked.
		/// </summary>
		internal Cell(int i,int j)
		{
			Move = true;
			this.i = i;
			this.j = j;
		}
	}
	public class TableColors
	{
		public Color Border;
		public Color Columns;
		public Color Rows;
		public Color Title;
		public Color Header;
		public Color Text;
		private readonly TableDefault Refrence;
		internal TableColors(TableDefault refrence)
		{
			Border = Color.Magenta;
			Columns = Color.Yellow;
			Rows = Color.Cyan;
			Title = Color.Cyan;
			Header = Color.Green;
			Text = Color.Green;
			Refrence = refrence;
		}
	}
}
