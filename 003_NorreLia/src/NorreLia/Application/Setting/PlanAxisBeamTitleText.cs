/*
 * Defines a sealed text setting entity that returns a fixed label through Display and also carries
 * a length unit string as an IUnitEntity.
 */
using System.ComponentModel;
using NorreLia.Data;
using UnitsNet;

namespace NorreLia.Application.Setting
{
    public sealed class PlanAxisBeamTitleText : SettingText , IUnitEntity
    {
        public PlanAxisBeamTitleText()
        {

        }


        /// <summary>
        /// Holds the unit as a plain string that starts as null until set; the attributes list it
        /// as Length under the Unit category, with LengthUnitConverter as its type converter.
        /// </summary>
        [DisplayName("Length")]
        [Category("Unit")]
        [Editable(true)]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }

        public override string Display
        {
            get
            {
                return "Plan Axis Beam Title Text";
            }
        }



    }
}
