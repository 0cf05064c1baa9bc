/*
 * Form exposing a settable Node string and a read-only Parameters object.
 */
namespace NorreLia.UserInterface
{
    public interface ITreeViewForm
    {
        string Node { get; set; }

        Parameters Parameters { get; }
    }
}
