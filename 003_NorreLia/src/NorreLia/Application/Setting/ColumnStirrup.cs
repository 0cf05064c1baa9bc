/*
 * Declares the stirrup drawing setting types for the foundation, bottom, middle, top and floor
 * positions. The arrows ("Tik"), guidelines and text lines all derive from ColumnStirrupGuideLine,
 * which sits under ColumnLine. The stirrup lines themselves derive from ColumnStirrupLine, which
 * comes straight from SettingPolyline. Because of this split, code that checks for ColumnLine
 * matches the guide types but not the stirrup lines.
 */
namespace NorreLia.Application.Setting
{
	/// <summary>
	/// Derives from SettingPolyline directly, so its subclasses are not ColumnLine instances.
	/// </summary>
	public abstract class ColumnStirrupLine : SettingPolyline { }
	/// <summary>
	/// Derives from ColumnLine, so the arrows, guidelines and text lines below are also ColumnLine
	/// instances.
	/// </summary>
	public abstract class ColumnStirrupGuideLine : ColumnLine { }
	
	/// <summary>
	/// This is one of five arrow types, one for each stirrup position, and each differs from the
	/// others only in its Display text.
	/// </summary>
	public sealed class ColumnStirrupFoundationTik : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Foundation Stirrup Arrow"; }
	}
	public sealed class ColumnStirrupBottomTik : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Bottom Stirrup Arrow"; }
	}
	public sealed class ColumnStirrupMiddleTik : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Middle Stirrup Arrow"; }
	}
	public sealed class ColumnStirrupTopTik : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Top Stirrup Arrow"; }
	}
	public sealed class ColumnStirrupFloorTik : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Floor Stirrup Arrow"; }
	}

	/// <summary>
	/// Each guideline type pairs with the arrow and text line that share its position.
	/// </summary>
	public sealed class ColumnStirrupTopGuideLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Top Stirrup Guideline"; }
	}
	public sealed class ColumnStirrupMiddleGuideLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Middle Stirrup Guideline"; }
	}
	public sealed class ColumnStirrupBottomGuideLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Bottom Stirrup Guideline"; }
	}
	public sealed class ColumnStirrupFoundationGuideLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Foundation Stirrup Guideline"; }
	}
	public sealed class ColumnStirrupFloorGuideLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Floor Stirrup Guideline"; }
	}

	/// <summary>
	/// Despite the name, these text lines are polylines, because they derive from
	/// ColumnStirrupGuideLine.
	/// </summary>
	public sealed class ColumnStirrupTopTextLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Top Stirrup Text Line"; }
	}
	public sealed class ColumnStirrupMiddleTextLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Middle Stirrup Text Line"; }
	}
	public sealed class ColumnStirrupBottomTextLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Bottom Stirrup Text Line"; }
	}
	public sealed class ColumnStirrupFoundationTextLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Foundation Stirrup Text Line"; }
	}
	public sealed class ColumnStirrupFloorTextLine : ColumnStirrupGuideLine
	{
		public override string Display { get => "Column Floor Stirrup Text Line"; }
	}

	/// <summary>
	/// These getters use block bodies, but they return a fixed string exactly as the
	/// expression-bodied getters above do.
	/// </summary>
	public sealed class ColumnStirrupLineFloor : ColumnStirrupLine
	{
		public override string Display { get { return "Column Floor Stirrup Line"; } }
	}
	public sealed class ColumnStirrupLineFoundation : ColumnStirrupLine
	{ 
		public override string Display { get { return "Column Foundation Stirrup Line"; } }
	}
	public sealed class ColumnStirrupLineTop : ColumnStirrupLine
	{
		public override string Display { get { return "Column Top Stirrup Line"; } }
	}
	public sealed class ColumnStirrupLineBottom : ColumnStirrupLine
	{
		public override string Display { get { return "Column Bottom Stirrup Line"; } }
	}
	public sealed class ColumnStirrupLineMiddle : ColumnStirrupLine
	{
		public override string Display { get { return "Column Middle Stirrup Line"; } }
	}
}
