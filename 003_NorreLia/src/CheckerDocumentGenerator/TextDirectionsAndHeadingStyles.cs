/*
 * Two enums, one for text direction (right-to-left or left-to-right) and one for heading styles
 * one through four.
 */
using System.Net.Mail;

namespace CheckerDocumentGenerator
{
    public enum TextDirections
    {
        RightToLeft,
        LeftToRight
    }
    public enum HeadingStyles
    {
        Heading1,
        Heading2,
        Heading3,
        Heading4

    }
}
