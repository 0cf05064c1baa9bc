/*
 * Declares a sealed stair line setting, derived through StairLines, that adds nothing beyond a
 * fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairFlightDirection : StairLines
    {
        public StairFlightDirection()
        { 
        
        }

        public override string Display
        {
            get
            {
                return "Stair Flight Direction";
            }
        }
    }
}
