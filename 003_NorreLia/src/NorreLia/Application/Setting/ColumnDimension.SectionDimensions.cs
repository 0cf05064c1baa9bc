/*
 * Defines the dimension settings drawn on a column section: horizontal and vertical dimensions,
 * and horizontal and vertical cover dimensions. All four are sealed classes under an abstract
 * ColumnSecDim, which adds nothing to SettingAlignedDimension. Each one overrides Display with a
 * fixed caption and implements IUnitEntity through a LengthUnit string. The attributes on that
 * string show it in a property grid as an editable "Length" entry in the "Unit" category, with
 * LengthUnitConverter as its type converter.
 */
namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Common abstract type for the four section dimensions, so a type check against ColumnSecDim
    /// matches any of them.
    /// </summary>
    public abstract class ColumnSecDim : SettingAlignedDimension
    {
        public ColumnSecDim() { }
    }

    public sealed class ColumnSecHorDim : ColumnSecDim, IUnitEntity
    {
        public ColumnSecHorDim() { }

        public override string Display => "Column Section Horizontal Dimention";

        /// <summary>
        /// The property has no initializer, so the unit is null until it is assigned; the other
        /// three classes carry the same five attributes in a different order.
        /// </summary>
        [System.ComponentModel.Category("Unit")]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.DisplayName("Length")]
        [System.ComponentModel.Description("Edit length unit of entity")]
        public string LengthUnit { get; set; }
    }


    public sealed class ColumnSecVerDim : ColumnSecDim, IUnitEntity
    {
        public ColumnSecVerDim() { }

        public override string Display => "Column Section Vertical Dimention";

        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [System.ComponentModel.Category("Unit")]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.DisplayName("Length")]
        public string LengthUnit { get; set; }
    }


    public sealed class ColumnSecVerDimCover : ColumnSecDim, IUnitEntity
    {
        public ColumnSecVerDimCover() { }

        public override string Display => "Column Section Cover Vertical Dimention";

        [System.ComponentModel.Category("Unit")]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [System.ComponentModel.DisplayName("Length")]
        [NorreLia.Data.Editable(true)]
        public string LengthUnit { get; set; }
    }

    public sealed class ColumnSecHorDimCover : ColumnSecDim, IUnitEntity
    {
        public ColumnSecHorDimCover() { }

        public override string Display => "Column Section Cover Horizontal Dimention";

        [System.ComponentModel.Category("Unit")]
        [System.ComponentModel.DisplayName("Length")]
        [System.ComponentModel.Description("Edit length unit of entity")]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }
}
