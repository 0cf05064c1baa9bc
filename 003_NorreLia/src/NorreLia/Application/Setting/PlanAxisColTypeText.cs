/*
 * Declares a sealed text setting entity that adds nothing beyond returning a fixed label through
 * the overridden Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class PlanAxisColTypeText : SettingText
    {
        public PlanAxisColTypeText()
        {

        }

        public override string Display
        {
            get
            {
                return "Plan Axis Column Type Text";
            }
        }
    }
}
