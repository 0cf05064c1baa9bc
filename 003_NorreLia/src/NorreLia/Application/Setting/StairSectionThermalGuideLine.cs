/*
 * Declares a sealed stair guideline setting, derived through StairGuideLine and StairLines, that
 * adds nothing beyond a fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairSectionThermalGuideLine : StairGuideLine
    {
        public StairSectionThermalGuideLine()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Thermal Guideline";
            }
        }
    }
}
