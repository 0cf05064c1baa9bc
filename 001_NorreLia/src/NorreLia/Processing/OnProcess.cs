/*
 * Callback given the Processor and an integer percent value.
 */
namespace NorreLia.Processing
{
    public delegate void OnProcess(Processor sender, int percent);
}
