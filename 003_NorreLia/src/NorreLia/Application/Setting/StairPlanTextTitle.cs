/*
 * Declares a sealed stair text setting, derived through StairText, that only returns a fixed label
 * from Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairPlanTextTitle : StairText
    {
        public StairPlanTextTitle()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Plan Text Title";
            }
        }
    }
}
