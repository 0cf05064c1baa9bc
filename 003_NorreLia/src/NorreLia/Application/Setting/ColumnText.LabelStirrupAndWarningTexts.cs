/*
 * Declares column label, stirrup and warning text settings, all derived from ColumnText. Two
 * abstract groupings add no members. ColumnStirrup collects the foundation, bottom, top, middle
 * and floor stirrup texts, and ColumnTextWarn collects the warning title, warning, position and
 * stirrup position texts. Every concrete class overrides Display with a fixed caption. The level
 * and size texts and all five stirrup texts also implement IUnitEntity through a LengthUnit
 * string, whose attributes show it in a property grid as an editable "Length" field in the "Unit"
 * category, converted by LengthUnitConverter.
 */
namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Level text carries a length unit, unlike the number, scale and section texts below, which
    /// only set Display.
    /// </summary>
    public sealed class ColumnTextLevel : ColumnText, IUnitEntity
    {
        public ColumnTextLevel() { }

        public override string Display => "Column Level Text";

        /// <summary>
        /// LengthUnit has no initializer, so a new instance holds null here until it is assigned.
        /// </summary>
        [System.ComponentModel.DisplayName("Length")]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.Category("Unit")]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// Number, scale and section texts need no unit and add nothing beyond their Display caption.
    /// </summary>
    public sealed class ColumnTextNumber : ColumnText
    {
        public ColumnTextNumber() { }

        public override string Display => "Column Number Representative Text";
    }

    public sealed class ColumnTextScale : ColumnText
    {
        public ColumnTextScale() { }

        public override string Display => "Column Scale Text";
    }

    public sealed class ColumnTextSection : ColumnText
    {
        public ColumnTextSection() { }

        public override string Display => "Column Section Text";
    }

    /// <summary>
    /// Size text is the second label outside the stirrup group that implements IUnitEntity.
    /// </summary>
    public sealed class ColumnTextSize : ColumnText, IUnitEntity
    {
        public ColumnTextSize() { }

        public override string Display => "Column Size Text";

        [System.ComponentModel.Category("Unit")]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.DisplayName("Length")]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// Abstract grouping for the five stirrup label texts; it adds no members, so a type check
    /// against ColumnStirrup matches any of them.
    /// </summary>
    public abstract class ColumnStirrup : ColumnText
    {
        public ColumnStirrup() { }
    }
    /// <summary>
    /// Each stirrup text below repeats the same LengthUnit property with the same five attributes
    /// in a different order, and IUnitEntity is declared on each class rather than on
    /// ColumnStirrup.
    /// </summary>
    public sealed class ColumnFoundationStirrupText : ColumnStirrup, IUnitEntity
    {
        public ColumnFoundationStirrupText() { }

        public override string Display => "Column Foundation Stirrup Text";

        [System.ComponentModel.DisplayName("Length")]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.Category("Unit")]
        public string LengthUnit { get; set; }
    }
    public sealed class ColumnBottomStirrupText : ColumnStirrup, IUnitEntity
    {
        public ColumnBottomStirrupText() { }

        public override string Display => "Column Bottom Stirrup Text";

        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [System.ComponentModel.Category("Unit")]
        [System.ComponentModel.DisplayName("Length")]
        [NorreLia.Data.Editable(true)]
        public string LengthUnit { get; set; }
    }
    public sealed class ColumnTopStirrupText : ColumnStirrup, IUnitEntity
    {
        public ColumnTopStirrupText() { }

        public override string Display => "Column Top Stirrup Text";

        [System.ComponentModel.Category("Unit")]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.DisplayName("Length")]
        public string LengthUnit { get; set; }
    }
    public sealed class ColumnMiddleStirrupText : ColumnStirrup, IUnitEntity
    {
        public ColumnMiddleStirrupText() { }

        public override string Display => "Column Middle Stirrup Text";

        [System.ComponentModel.Description("Edit length unit of entity")]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.DisplayName("Length")]
        [System.ComponentModel.Category("Unit")]
        public string LengthUnit { get; set; }
    }
    /// <summary>
    /// Floor stirrup text is the last ColumnStirrup kind; like the others, its unit starts null.
    /// </summary>
    public sealed class ColumnFloorStirrupText : ColumnStirrup, IUnitEntity
    {
        public ColumnFloorStirrupText() { }

        public override string Display => "Column Floor Stirrup Text";

        [System.ComponentModel.Description("Edit length unit of entity")]
        [System.ComponentModel.Category("Unit")]
        [System.ComponentModel.DisplayName("Length")]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [NorreLia.Data.Editable(true)]
        public string LengthUnit { get; set; }
    }
    /// <summary>
    /// Title text sits directly under ColumnText, outside both groupings, and has no unit.
    /// </summary>
    public sealed class ColumnTextTitle : ColumnText
    {
        public ColumnTextTitle() { }

        public override string Display => "Column Text Title";
    }

    /// <summary>
    /// Abstract grouping for warning-related texts; it adds no members, and none of its four
    /// subclasses implements IUnitEntity.
    /// </summary>
    public abstract class ColumnTextWarn : ColumnText
    {
        public ColumnTextWarn() { }
    }

    public sealed class ColumnTextWarningTitle : ColumnTextWarn
    {
        public ColumnTextWarningTitle() { }
        public override string Display => "Column Text Warning Title";
    }

    public sealed class ColumnTextWarning : ColumnTextWarn
    {
        public ColumnTextWarning() { }
        public override string Display => "Column Text Warning";
    }
    /// <summary>
    /// The position and stirrup position texts are grouped with the warnings through
    /// ColumnTextWarn, not with ColumnStirrup.
    /// </summary>
    public sealed class ColumnPosText : ColumnTextWarn
    {
        public ColumnPosText() { }
        public override string Display => "Column Pos Text";
    }
    public sealed class ColumnStirrupPosText : ColumnTextWarn
    {
        public ColumnStirrupPosText() { }
        public override string Display => "Column Stirrup Pos Text";
    }
}
