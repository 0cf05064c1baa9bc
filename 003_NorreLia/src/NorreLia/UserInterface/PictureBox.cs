/*
 * Plain subclass of the Windows Forms picture box, adding no behavior.
 */
namespace NorreLia.UserInterface;

public class PictureBox:System.Windows.Forms.PictureBox
{
    #region ClassMethod
    
    public PictureBox()
    {
        
    }

    #endregion
}
