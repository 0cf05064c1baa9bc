/*
 * Declares a sealed stair text setting, derived through StairText, that only returns a fixed label
 * from Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairFlightText : StairText
    {
        public StairFlightText()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Flight Text";
            }
        }
    }
}
