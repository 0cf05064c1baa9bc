/*
 * Declares a sealed text setting entity whose only behaviour of its own is returning a fixed label
 * through Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class PlanAxisNameText : SettingText
    {
        public PlanAxisNameText()
        {

        }

        public override string Display
        {
            get
            {
                return "Plan Axis Name Text";
            }
        }
    }
}
