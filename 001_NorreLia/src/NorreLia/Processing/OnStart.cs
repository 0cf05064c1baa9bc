/*
 * Callback given the Processor that raises the start notification.
 */
namespace NorreLia.Processing
{
    public delegate void OnStart(Processor sender);
}
