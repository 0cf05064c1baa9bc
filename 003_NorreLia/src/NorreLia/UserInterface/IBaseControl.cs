namespace NorreLia.UserInterface
{
    /// <summary>
    /// Marks the project's input controls (text, check, list and radio boxes) built on a Windows
    /// Forms control.
    /// </summary>
    public interface IBaseControl
    {
    }
}
