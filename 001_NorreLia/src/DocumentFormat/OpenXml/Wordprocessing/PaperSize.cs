/*
 * Paper sizes A4 and A5; A4 is zero, so default(PaperSize) is A4.
 */
namespace DocumentFormat.OpenXml.Wordprocessing
{
    public enum PaperSize
    {
        A4,

        A5
    }
}
