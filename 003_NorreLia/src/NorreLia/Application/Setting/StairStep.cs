/*
 * Gives stair step settings an abstract base under StairLines that adds no members of its own.
 */
namespace NorreLia.Application.Setting
{
    public abstract class StairStep : StairLines
    {
        public StairStep()
        {

        }
    }
}
