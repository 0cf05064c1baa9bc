/*
 * Declares a sealed stair step setting, derived through StairStep, that only returns a fixed label
 * from Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairSectionStep : StairStep
    {
        public StairSectionStep()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Step";
            }
        }

    }
}
