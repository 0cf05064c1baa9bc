/*
 * Gives stair guideline settings an abstract base under StairLines that adds no members of its
 * own.
 */
namespace NorreLia.Application.Setting
{
    public abstract class StairGuideLine : StairLines
    {
        public StairGuideLine()
        { 
        
        }
    }
}
