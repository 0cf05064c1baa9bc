/*
 * Turns the project's rich text box into an append-only log: Log adds a line to Value, and every
 * text change moves the caret to the end and scrolls there so the newest line stays in view.
 */
namespace NorreLia.UserInterface;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class LogBox : RichTextBox
{
    #region Construct
    
    public LogBox()
    {
        Bind = false;
        AllowNull = true;
        ScrollBars = RichTextBoxScrollBars.None;
    }
    
    #endregion
    #region Properties
    
    /// <summary>
    /// Multiline, BackColor and ForeColor are hidden from the designer and their setters made
    /// private, so outside code can only read them.
    /// </summary>
    [Browsable(false)]    
    [DefaultValue(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new bool Multiline
    {
        get => base.Multiline;
        private set => base.Multiline = value;
    }     

    [Browsable(false)]
    [DefaultValue(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Color BackColor
    {
        get => base.BackColor;
        private set => base.BackColor = value;
    } 

    [Browsable(false)]
    [DefaultValue(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new Color ForeColor
    {
        get => base.ForeColor;
        private set => base.ForeColor = value;
    }    
    
    #endregion
    #region Method
    
    public void Log(string message)
    {
        // Each message ends with Environment.NewLine, so two calls leave two separate lines.
        Value += message + Environment.NewLine;   
    }
    
    #endregion
    #region OveridedMethod

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        // Placing the caret at the text length before ScrollToCaret is what brings the last line
        // into view.
        SelectionStart = Value!.Length;
        ScrollToCaret();
    }

    #endregion
}
