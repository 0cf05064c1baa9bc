/*
 * Declares the stirrup leader setting for a column section, a ColumnLeader that only overrides
 * Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class ColumnSecStirrupLeader : ColumnLeader
    {
        public ColumnSecStirrupLeader() { }
        public override string Display => "Column Section Stirrup Leader";
    }
}
