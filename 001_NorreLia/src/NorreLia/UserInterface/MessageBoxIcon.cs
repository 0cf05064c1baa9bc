/*
 * Icon codes with aliases: Error, Hand and Stop share 16, so converting 16 to text may yield any
 * of them.
 */
namespace NorreLia.UserInterface
{
    public enum MessageBoxIcon
    {
        None = 0,

        Error = 16,

        Hand = 16,

        Stop = 16,

        Question = 32,

        Exclamation = 48,

        Warning = 48,

        Information = 64,

        Asterisk = 64
    }
}
