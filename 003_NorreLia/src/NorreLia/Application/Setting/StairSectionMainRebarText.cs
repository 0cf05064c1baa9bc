/*
 * Declares a sealed stair text setting, derived through StairText, that adds nothing beyond a
 * fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairSectionMainRebarText : StairText
    {
        public StairSectionMainRebarText()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Main Rebar Text";
            }
        }
    }
}
