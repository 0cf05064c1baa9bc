namespace NorreLia.UserInterface;

/// <summary>
/// Project-wide ProgressBar type with no added behaviour.
/// </summary>
public class ProgressBar:System.Windows.Forms.ProgressBar
{
    #region ClassMethod
    public ProgressBar()
    {
        
    }
    #endregion
}
