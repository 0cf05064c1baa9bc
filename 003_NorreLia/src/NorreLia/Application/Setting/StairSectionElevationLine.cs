/*
 * Declares a sealed stair guideline setting, derived through StairGuideLine and StairLines, that
 * adds nothing beyond a fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairSectionElevationLine : StairGuideLine
    {
        public StairSectionElevationLine()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Thermal Elevation Line";
            }
        }
    }
}
