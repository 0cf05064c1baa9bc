/*
 * Declares the column leader setting types, which add only a fixed Display name to SettingLeader.
 */
namespace NorreLia.Application.Setting
{
	using System.Diagnostics;

    /// <summary>
    /// Makes the debugger show each leader by its Display text.
    /// </summary>
    [DebuggerDisplay("{Display}")]
    public abstract class ColumnLeader : SettingLeader { }

	public sealed class ColumnElevationLeader : ColumnLeader
	{
		public override string Display { get => "Column Elevation Leader"; }
	}
	public sealed class ColumnRebarLeader : ColumnLeader
	{
		public override string Display { get => "Column Rebar Leader"; }
	}
}
