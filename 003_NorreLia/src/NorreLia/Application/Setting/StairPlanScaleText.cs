/*
 * Declares a sealed stair text setting, derived through StairText, that only returns a fixed label
 * from Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairPlanScaleText : StairText
    {

        public StairPlanScaleText()
        {
        }

        public override string Display
        {
            get
            {
                return "Stair Plan Scale Text";
            }
        }
    }
}
