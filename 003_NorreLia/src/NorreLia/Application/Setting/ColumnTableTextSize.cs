using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NorreLia.Data;
using Exception = System.Exception;

namespace NorreLia.Application.Setting;

/// <summary>
/// Size text in the column table, with its own length unit for formatting the numbers it shows.
/// </summary>
public sealed class ColumnTableTextSize : SettingText, IUnitEntity
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string lengthUnit;

	public override string Display
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "Column Table Size Text";
		}
	}

	/// <summary>
	/// Holds the unit as a string, chosen through LengthUnitConverter; null until assigned, and
	/// each text class keeps a unit separate from the others.
	/// </summary>
	[CategoryAttribute("Unit")]
	[TypeConverterAttribute(typeof(LengthUnitConverter))]
	[Editable(true)]
	[DisplayNameAttribute("Length")]
	[DescriptionAttribute("Edit length unit of entity")]
	public string LengthUnit
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get => lengthUnit;
		[MethodImpl(MethodImplOptions.NoInlining)]
		set => lengthUnit = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public ColumnTableTextSize() { }
}
