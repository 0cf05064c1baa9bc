/*
 * Callback given the Processor that raises the work notification.
 */
namespace NorreLia.Processing
{
    public delegate void OnWork(Processor sender);
}
