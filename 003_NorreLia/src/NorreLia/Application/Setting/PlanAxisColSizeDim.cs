/*
 * Defines a sealed aligned-dimension setting entity that returns a fixed label through Display and
 * carries a length unit string as an IUnitEntity.
 */
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    public sealed class PlanAxisColSizeDim : SettingAlignedDimension, IUnitEntity
    {
        public override string Display
        {
            get
            {
                return "Plan Axis Column Dimention";
            }
        }

        public PlanAxisColSizeDim()
        {

        }

        /// <summary>
        /// Stored as an unchecked string that is null until assigned; the attributes show it as
        /// Length under Unit and route editing through LengthUnitConverter.
        /// </summary>
        [DisplayName("Length")]
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
}
