/*
 * Declares a sealed polyline setting entity that adds nothing beyond returning a fixed label
 * through the overridden Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class PlanAxisSlabSymbol : SettingPolyline
    {
        public PlanAxisSlabSymbol()
        {

        }

        public override string Display
        {
            get
            {
                return "Plan Axis Slab Symbol";
            }
        }
    }
}
