/*
 * Defines the text settings for a column section under an abstract ColumnSecText, which is itself
 * a SettingText. The rebar, angle, scale, stirrup and title texts each override Display with a
 * fixed caption. Only the stirrup text implements IUnitEntity, adding a LengthUnit string shown as
 * an editable "Length" field in the "Unit" category and converted with LengthUnitConverter.
 */
using System.Diagnostics;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// The debugger shows the value of Display for objects of this type.
    /// </summary>
    [DebuggerDisplay("{Display}")]
    public abstract class ColumnSecText : SettingText
    {
        public ColumnSecText() { }
    }

    public sealed class ColumnSectionRebarText : ColumnSecText
    {
        public ColumnSectionRebarText() { }

        public override string Display => "Column Section Rebar Text";
    }
    public sealed class ColumnSectionTextAngle : ColumnSecText
    {
        public ColumnSectionTextAngle() { }
        public override string Display => "Column Section Text Angle";
    }

    public sealed class ColumnSectionTextScale : ColumnSecText
    {
        public ColumnSectionTextScale() { }
        public override string Display => "Column Section Text Scale";
    }

    public sealed class ColumnSectionTextStirrup : ColumnSecText, IUnitEntity
    {
        public ColumnSectionTextStirrup() { }

        public override string Display => "Column Section Text Stirrup";

        /// <summary>
        /// LengthUnit starts null; no other class in this group has a unit property.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.DisplayName("Length")]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [System.ComponentModel.Category("Unit")]
        public string LengthUnit { get; set; }
    }

    public sealed class ColumnSectionTextTitle : ColumnSecText
    {
        public ColumnSectionTextTitle() { }

        public override string Display => "Column Section Text Title";
    }
}
