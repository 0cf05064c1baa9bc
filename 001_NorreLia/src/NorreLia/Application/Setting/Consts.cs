/*
 * String constants shared by the settings code: names such as Drawing, Geometry or Length, the
 * meter symbol, and the text describing the length-unit edit.
 */
namespace NorreLia.Application.Setting
{
	public class Consts
	{
		public const string Drawing = "Drawing";

		public const string Dimension = "Dimension";

		public const string Polyline = "Polyline";

		public const string Text = "Text";

		public const string Geometry = "Geometry";

		public const string Unit = "Unit";

		public const string Length = "Length";

		public const string Pattern = "Pattern";

		public const string MeterSymbol = "m";

		public const string LengthUnitDescription = "Edit length unit of entity";
	}
}
