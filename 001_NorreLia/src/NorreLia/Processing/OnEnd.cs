/*
 * Callback given the Processor that raises the end notification.
 */
namespace NorreLia.Processing
{
    public delegate void OnEnd(Processor sender);
}
