namespace NorreLia.UserInterface
{
    /// <summary>
    /// A form that the host shows as a modal dialog (Forms.ShowModalDialog).
    /// </summary>
    public interface IForm
    {
    }
}
