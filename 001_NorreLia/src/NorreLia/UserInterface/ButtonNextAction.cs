/*
 * Wizard button action: Next is 0, the default, Finish is 1.
 */
namespace NorreLia.UserInterface
{
    public enum ButtonNextAction
    {
        Next,

        Finish
    }
}
