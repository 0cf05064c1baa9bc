/*
 * Plain subclass of the Windows Forms panel, adding nothing to it.
 */
namespace NorreLia.UserInterface;

public class Panel:System.Windows.Forms.Panel
{
    #region ClassMethod
    
    public Panel()
    {
        
    }
    #endregion
}
