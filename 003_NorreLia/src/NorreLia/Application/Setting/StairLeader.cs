/*
 * Gives stair leader settings an abstract base over SettingLeader that adds no members of its own.
 */
namespace NorreLia.Application.Setting
{
    public abstract class StairLeader : SettingLeader
    {
        public StairLeader()
        { 
        }
    }
}
