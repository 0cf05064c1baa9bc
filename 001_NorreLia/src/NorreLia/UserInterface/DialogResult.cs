/*
 * Dialog outcomes numbered 0 (None, the default) to 7 (No).
 */
namespace NorreLia.UserInterface
{
    public enum DialogResult
    {
        None,

        OK,

        Cancel,

        Abort,

        Retry,

        Ignore,

        Yes,

        No
    }
}
