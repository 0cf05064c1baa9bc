/*
 * Defines a sealed stair dimension setting that returns a fixed label through Display and stores a
 * length unit string as an IUnitEntity.
 */
using NorreLia.Data;
using System.ComponentModel;
using UnitsNet;

namespace NorreLia.Application.Setting
{
    public sealed class StairSecRiseDim : StairDimention, IUnitEntity
    {
        public StairSecRiseDim()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Rise Dimention";
            }
        }

        /// <summary>
        /// The unit is a plain string, null until assigned and not checked here; the attributes
        /// list it as Length under Unit and use LengthUnitConverter for editing.
        /// </summary>
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
}
