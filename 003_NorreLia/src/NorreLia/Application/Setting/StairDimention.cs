/*
 * Gives the stair dimension settings an abstract aligned-dimension base that adds no members of
 * its own.
 */
namespace NorreLia.Application.Setting
{
    public abstract class StairDimention : SettingAlignedDimension
    {
        public StairDimention()
        { 
        
        }
    }
}
