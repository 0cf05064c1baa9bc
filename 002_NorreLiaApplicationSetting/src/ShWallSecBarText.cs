/*
 * Two shear wall section rebar text settings with the same shape. Each overrides Display with a
 * fixed label and adds a string LengthUnit, which the component-model attributes name Length under
 * the Unit category and convert through LengthUnitConverter.
 */
using NorreLia.Data;
using System.ComponentModel;
namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecBarText : ShearWallText, IUnitEntity
    {
        public override string Display => "Shear Wall Section Rebar Text";
        [DisplayName("Length")]
        [Category("Unit")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
    /// <summary>
    /// Identical to ShWallSecBarText apart from its Display label.
    /// </summary>
    public sealed class ShWallSecHorBarLText : ShearWallText, IUnitEntity
    {
        public override string Display => "Shear Wall Section Horizontal Rebar Length Text";
        [DisplayName("Length")]
        [Category("Unit")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
}
