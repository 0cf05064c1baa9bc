/*
 * Shear wall text setting with a fixed Display label and a string LengthUnit, edited through
 * LengthUnitConverter under the Unit category.
 */
using NorreLia.Data;
using System.ComponentModel;
namespace NorreLia.Application.Setting
{
    public sealed class SpndHorBarText : ShearWallText, IUnitEntity
    {
        public override string Display => "Spandrel Horizontal Rebar Text";
        [DisplayName("Length")]
        [Category("Unit")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
}
