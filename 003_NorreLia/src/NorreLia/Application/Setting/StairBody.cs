/*
 * Declares a sealed stair line setting, derived through StairLines, that only returns a fixed
 * label from Display.
 */
namespace NorreLia.Application.Setting
{
    public sealed class StairBody : StairLines
    {
        public StairBody()
        {

        }

        public override string Display
        {
            get
            {
                return "Stair Plan Body";
            }
        }
    }
}
