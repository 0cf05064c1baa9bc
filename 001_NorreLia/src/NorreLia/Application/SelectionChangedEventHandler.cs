/*
 * Event handler type taking a sender and SelectionChangedEventArgs.
 */
namespace NorreLia.Application
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs args);
}
