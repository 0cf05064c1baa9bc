/*
 * Delegate that takes one string argument and returns nothing.
 */
namespace NorreLia.UserInterface
{
    public delegate void SaveFunction(string result);
}
