/*
 * Gives stair text settings an abstract base over SettingText that adds no members of its own.
 */
namespace NorreLia.Application.Setting
{
    public abstract class StairText : SettingText
    {
        public StairText()
        {

        }
    }
}
