/*
 * Defines a sealed stair dimension setting that returns a fixed label through Display and stores a
 * length unit string as an IUnitEntity.
 */
using System.ComponentModel;
using NorreLia.Data;
using UnitsNet;

namespace NorreLia.Application.Setting
{
    public sealed class StairSecVerDim : StairDimention, IUnitEntity
    {
        public StairSecVerDim()
        { 
        }

        public override string Display
        {
            get
            {
                return "Stair Section Vertical Dimention";
            }
        }

        /// <summary>
        /// The unit is a plain string, null until assigned and not checked here; the attributes
        /// list it as Length under Unit and use LengthUnitConverter for editing.
        /// </summary>
        [DisplayName("Length")]
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
}
