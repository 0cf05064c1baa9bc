/*
 * Defines polyline settings for a column section drawing under SettingPolyline. Two abstract
 * layers, SectionLine and SectionBorder, add no members and only group the types.
 * ColumnSectionBody is the one SectionBorder, while the guideline, rebar shape, text line and
 * stirrup shape classes sit directly under SectionLine, and each concrete class only supplies a
 * fixed Display caption.
 */
namespace NorreLia.Application.Setting
{
    public abstract class SectionLine : SettingPolyline
    {
        public SectionLine() { }
    }

    /// <summary>
    /// Narrows SectionLine to border outlines; only the section body derives from it.
    /// </summary>
    public abstract class SectionBorder : SectionLine
    {
        public SectionBorder() { }
    }

    public sealed class ColumnSectionBody : SectionBorder
    {
        public ColumnSectionBody() { }

        public override string Display => "Column Section Body";
    }

    public sealed class ColumnSectionGuideLine : SectionLine
    {
        public ColumnSectionGuideLine() { }

        public override string Display => "Column Section Guideline";
    }

    public sealed class ColumnSectionBarShape : SectionLine
    {
        public ColumnSectionBarShape() { }

        public override string Display => "Column Section Rebar shape";
    }

    public sealed class ColumnSectionTextLine : SectionLine
    {
        public ColumnSectionTextLine() { }

        public override string Display => "Column Section Text Line";
    }
    public sealed class ColumnSectionStirrupShape : SectionLine
    {
        public ColumnSectionStirrupShape() { }

        public override string Display => "Column Section Stirrup shape";
    }
}
