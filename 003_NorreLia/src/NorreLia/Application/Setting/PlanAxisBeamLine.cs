/*
 * Declares a sealed polyline setting entity whose only behaviour of its own is returning a fixed
 * label through the overridden Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class PlanAxisBeamLine : SettingPolyline
    {
        public PlanAxisBeamLine()
        {

        }

        public override string Display
        {
            get
            {
                return "Plan Axis Beam Line";
            }
        }
    }
}
