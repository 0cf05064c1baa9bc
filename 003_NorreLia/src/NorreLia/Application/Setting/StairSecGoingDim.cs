/*
 * Defines a sealed stair dimension setting that returns a fixed label through Display and stores a
 * length unit string as an IUnitEntity.
 */
using System.ComponentModel;
using NorreLia.Data;
using UnitsNet;

namespace NorreLia.Application.Setting
{
    public sealed class StairSecGoingDim : StairDimention, IUnitEntity
    {
        public StairSecGoingDim()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Going Dimention";
            }
        }


        /// <summary>
        /// The unit is a plain string, null until assigned and not checked here; the attributes
        /// list it as Length under Unit and use LengthUnitConverter for editing.
        /// </summary>
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Description("Edit length unit of entity")]
        [DisplayName("Length")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
}
