/*
 * Sorts the column polyline settings into a type tree under SettingPolyline. Body and foundation
 * lines are ColumnBorder, the left and right rebars are ColumnRebarLine, and the continuous, level
 * and section-symbol lines derive straight from ColumnLine.
 */
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
	public abstract class ColumnLine : SettingPolyline { }

	/// <summary>
	/// Only ColumnBodyLine and ColumnFoundationLine derive from this type.
	/// </summary>
	public abstract class ColumnBorder : ColumnLine { }
	public abstract class ColumnRebarLine : ColumnLine { }
	
	public sealed class ColumnBodyLine : ColumnBorder
	{
		public override string Display { get => "Column Body Line"; }
	}
	public sealed class ColumnContinuesLine : ColumnLine
	{
		public override string Display { get => "Column Continuous Line"; }
	}
	public sealed class ColumnFoundationLine : ColumnBorder
	{
		public override string Display { get => "Column Foundation Line"; }
	}
	public sealed class ColumnLevelLine : ColumnLine
	{
		public override string Display { get => "Column Level Line"; }
	}
	public sealed class ColumnRebarLeft : ColumnRebarLine
	{
		public override string Display { get => "Column Left Rebar"; }
	}
	public sealed class ColumnRebarRight : ColumnRebarLine
	{
		public override string Display { get => "Column Right Rebar"; }
	}

	public sealed class ColumnSectionSymbol : ColumnLine
	{
		public override string Display { get => "Column Section Symbol"; }

		/// <summary>
		/// The `new` property hides the base ConstantWidth in order to attach the editor
		/// attributes, and it reads and writes straight through to the base value. Either reference
		/// type therefore sees the same width.
		/// </summary>
		[Editable(true), Category("Polyline"), DisplayName("Global Width"), Description("Edit global width of polyline")]
		new public double ConstantWidth { get => base.ConstantWidth; set => base.ConstantWidth = value; }
	}
}
