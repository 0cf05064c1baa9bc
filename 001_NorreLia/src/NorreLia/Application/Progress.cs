/*
 * Progress callback that receives one ProgressParameter per report.
 */
namespace NorreLia.Application
{
    public delegate void Progress(ProgressParameter parameter);
}
