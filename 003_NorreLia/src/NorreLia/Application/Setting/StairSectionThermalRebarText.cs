/*
 * Declares a sealed stair text setting, derived through StairText and SettingText, that adds
 * nothing beyond a fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairSectionThermalRebarText : StairText
    {
        public StairSectionThermalRebarText()
        { 
        }

        public override string Display
        {
            get
            {
                return "Stair Section Thermal Rebar Text";
            }
        }
    }
}
