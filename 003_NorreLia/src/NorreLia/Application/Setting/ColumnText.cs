/*
 * Declares the column text setting types on top of SettingText, with ColumnBarTxt grouping the two
 * rebar texts. Only ColumnRebarLength carries a length unit, which reuses LengthUnitConverter to
 * limit it to mm, cm or m.
 */
using NorreLia.Data;
using System.ComponentModel;
using System.Diagnostics;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Makes the debugger show each text setting by its Display text.
    /// </summary>
    [DebuggerDisplay("{Display}")]
    public abstract class ColumnText : SettingText { }

    /// <summary>
    /// Only ColumnRebarText and ColumnRebarLength derive from this type, so ColumnTextLag falls
    /// outside it.
    /// </summary>
    public abstract class ColumnBarTxt : ColumnText { }

	public sealed class ColumnRebarText : ColumnBarTxt
	{
		public override string Display { get => "Column Rebar Text"; }
	}
	public sealed class ColumnRebarLength : ColumnBarTxt, IUnitEntity
	{
		public override string Display { get => "Column Rebar Length"; }

		/// <summary>
		/// Like the dimension types, this property starts null and is limited to the three listed
		/// units when edited.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
		[Editable(true), Category("Unit"), DisplayName("Length"), Description("Edit length unit of entity")]
        public string LengthUnit { get; set; }
	}

	public sealed class ColumnTextLag : ColumnText
	{
		public override string Display { get => "Column Lag Text"; }
	}
}
