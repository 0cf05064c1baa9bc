/*
 * Declares table border polylines: an abstract TableBorder under SettingPolyline, with a
 * rectangular column table title as its one concrete kind.
 */
namespace NorreLia.Application.Setting
{
    public abstract class TableBorder : SettingPolyline
    {
        public TableBorder() { }
    }

    public sealed class ColumnTableTitleRectangular : TableBorder
    {
        public ColumnTableTitleRectangular() { }

        public override string Display => "Column Table Title Rectangular";
    }
}
