/*
 * Handler type taking a sender and ValueChangedArgs.
 */
namespace NorreLia.UserInterface
{
    public delegate void ValueChangedEventHandler(object sender, ValueChangedArgs e);
}
