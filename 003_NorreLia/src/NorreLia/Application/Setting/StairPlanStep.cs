/*
 * Declares a sealed stair step setting, derived through StairStep, that only returns a fixed label
 * from Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairPlanStep : StairStep
    {
        public StairPlanStep()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Plan Step";
            }
        }
    }
}
