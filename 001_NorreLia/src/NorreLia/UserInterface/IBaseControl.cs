namespace NorreLia.UserInterface
{
    /// <summary>
    /// Marks the project's own base controls (text, check, list, combo, radio and tree boxes).
    /// </summary>
    public interface IBaseControl
    {
    }
}
