/*
 * Button expand direction: Horizontal is 0, Vertical is 1.
 */
namespace NorreLia.UserInterface
{
    public enum ButtonExpandType
    {
        Horizontal,

        Vertical
    }
}
