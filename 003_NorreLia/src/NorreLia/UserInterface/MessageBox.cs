/*
 * Wraps the Windows Forms message box behind the project's own button, icon, default-button and
 * result enums. Every call ends in one of two core Show methods, which convert each argument with
 * ConvertEnum, show the dialog and convert the returned result back. Shorter overloads fill in
 * defaults step by step, and Warning, Error, Question and Information fix the caption and icon.
 */
namespace NorreLia.UserInterface;

using NorreLia.Data;

public class MessageBox
{
    #region Show

    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
    {
        var buttons0= buttons.ConvertEnum<System.Windows.Forms.MessageBoxButtons>();
        var icon0 = icon.ConvertEnum<System.Windows.Forms.MessageBoxIcon>();
        var defaultButton0 = defaultButton.ConvertEnum<System.Windows.Forms.MessageBoxDefaultButton>();
        var result = System.Windows.Forms.MessageBox.Show(text, caption, buttons0, icon0, defaultButton0);
        return result.ConvertEnum<DialogResult>();
    }   
    
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool helpBtn)
    {
        var buttons0= buttons.ConvertEnum<System.Windows.Forms.MessageBoxButtons>();
        var icon0 = icon.ConvertEnum<System.Windows.Forms.MessageBoxIcon>();
        var defaultButton0 = defaultButton.ConvertEnum<System.Windows.Forms.MessageBoxDefaultButton>();
        // default(MessageBoxOptions) passes no options, so only helpBtn differs from the other
        // core overload, adding a Help button when true.
        var result = System.Windows.Forms.MessageBox.Show(text, caption, buttons0, icon0, defaultButton0, default(System.Windows.Forms.MessageBoxOptions), helpBtn);
        return result.ConvertEnum<DialogResult>();
    }  
    
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
    } 
    
    public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
    {
        return Show(text, caption, buttons, MessageBoxIcon.None);
    }

    public static DialogResult Show(string text, string caption)
    {
        return Show(text, caption, MessageBoxButtons.OK);
    }

    /// <summary>
    /// Show("Hi") runs down the chain with caption "", OK, MessageBoxIcon.None and Button1 before
    /// reaching the five-argument core overload.
    /// </summary>
    public static DialogResult Show(string text)
    {
        return Show(text, string.Empty);
    }

    #endregion
    #region IconShow

    public static DialogResult Warning(string text)
    {
        return Show(text, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    public static DialogResult Error(string text)
    {
        return Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }  
    
    public static DialogResult Question(string text,MessageBoxButtons buttons)
    {
        return Show(text, "Notice", buttons, MessageBoxIcon.Question);
    }
    public static DialogResult Question(string text)
    {
        // Without explicit buttons a question offers Yes, No and Cancel, so callers must handle a
        // Cancel result.
        return Question(text, MessageBoxButtons.YesNoCancel);
    }
    
    public static DialogResult Information(string text)
    {
        return Show(text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
  
    #endregion
}
