/*
 * Delegate that takes no arguments and returns a string.
 */
namespace NorreLia.UserInterface
{
    public delegate string LoadFunction();
}
