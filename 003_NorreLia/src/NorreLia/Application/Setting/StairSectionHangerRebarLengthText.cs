/*
 * Defines a sealed stair text setting that returns a fixed label through Display and also carries
 * a length unit string as an IUnitEntity.
 */
using System.ComponentModel;
using NorreLia.Data;
using UnitsNet;

namespace NorreLia.Application.Setting
{
    public sealed class StairSectionHangerRebarLengthText : StairText , IUnitEntity
    {
        public StairSectionHangerRebarLengthText()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Hanger Rebar Length Text";
            }
        }

        /// <summary>
        /// Kept as a plain string that is null until assigned and unchecked here; the attributes
        /// show it as Length under the Unit category, edited through LengthUnitConverter.
        /// </summary>
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Category("Unit")]
        public string LengthUnit { get; set; }
    }
}
