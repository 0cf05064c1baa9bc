/*
 * Declares a sealed stair rebar line setting, derived through StairRebar, that adds nothing beyond
 * a fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairSectionHangerRebar : StairRebar
    {
        public StairSectionHangerRebar()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Hanger Rebar";
            }
        }
    }
}
