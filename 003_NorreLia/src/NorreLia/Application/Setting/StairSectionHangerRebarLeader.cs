/*
 * Declares a sealed stair leader setting, derived through StairLeader and SettingLeader, that adds
 * nothing beyond a fixed Display label.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairSectionHangerRebarLeader : StairLeader
    {
        public StairSectionHangerRebarLeader()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Section Hanger Rebar Leader";
            }
        }
    }
}
