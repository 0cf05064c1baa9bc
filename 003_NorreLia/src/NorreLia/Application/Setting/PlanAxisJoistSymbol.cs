/*
 * Declares a sealed polyline setting entity that adds nothing beyond returning a fixed label
 * through the overridden Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class PlanAxisJoistSymbol : SettingPolyline
    {
        public PlanAxisJoistSymbol()
        {

        }

        public override string Display
        {
            get
            {
                return "Plan Axis Joist Symbol";
            }
        }
    }
}
