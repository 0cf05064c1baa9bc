/*
 * User control identified only by a settable Name string.
 */
namespace NorreLia.UserInterface
{
    public interface IUserControl
    {
        string Name { get; set; }
    }
}
