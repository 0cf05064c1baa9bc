/*
 * Declares a sealed polyline setting entity whose only behaviour of its own is returning a fixed
 * label through Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class PlanAxisWall : SettingPolyline
    {
        public PlanAxisWall()
        {

        }

        public override string Display
        {
            get
            {
                return "Plan Axis Wall";
            }
        }
    }
}
