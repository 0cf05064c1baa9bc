/*
 * Default button choice: Button1 is 0, Button2 256, Button3 512.
 */
namespace NorreLia.UserInterface
{
    public enum MessageBoxDefaultButton
    {
        Button1 = 0,

        Button2 = 256,

        Button3 = 512
    }
}
