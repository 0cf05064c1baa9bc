/*
 * Button sets numbered 0 (OK, the default) to 5 (RetryCancel).
 */
namespace NorreLia.UserInterface
{
    public enum MessageBoxButtons
    {
        OK,

        OKCancel,

        AbortRetryIgnore,

        YesNoCancel,

        YesNo,

        RetryCancel
    }
}
