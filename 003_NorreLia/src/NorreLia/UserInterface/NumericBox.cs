/*
 * Restricts a text box to numeric typing and adds a zero check to validation. OnKeyPress lets
 * through digits, one decimal separator, a leading negative sign and backspace, and rejects other
 * keys; Check runs the base checks first, then refuses a lone zero. Subclasses can turn off the
 * separator through AllowDecimalSeparator.
 */
namespace NorreLia.UserInterface;

using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

public abstract class NumericBox: TextBox
{
    #region Construct

    public NumericBox()
    {
        _AllowNegative = true;
        _AllowZero = false;
        AllowDecimalSeparator = true;
    }
    
    #endregion
    #region Prpperties
    
    private bool _AllowNegative;
    [DefaultValue(true)]
    public bool AllowNegative
    {
        get => _AllowNegative;
        set => _AllowNegative = value;
    }
    
    private bool _AllowZero;
    [DefaultValue(false)]
    public bool AllowZero
    {
        get => _AllowZero;
        set => _AllowZero = value;
    }

    protected internal bool AllowDecimalSeparator;
    
    #endregion
    #region OvrideMethod
    
    protected override void OnKeyPress(KeyPressEventArgs e)  
    {  
        // The base call runs before filtering, so KeyPress subscribers see every key, including
        // ones rejected below.
        base.OnKeyPress(e);
        NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;  
  
        string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;  
        string groupSeparator = numberFormatInfo.NumberGroupSeparator;  
        string negativeSign = numberFormatInfo.NegativeSign;

        string keyInput = e.KeyChar.ToString();  
  
        // With an en-US culture, typing "-" at position 0 of "12" gives "-12", but at position 1
        // it is rejected, as is a second ".".
        if ( char.IsDigit( e.KeyChar ) ) 
        {
            // Digits are OK  
        } 
        else if (AllowDecimalSeparator && keyInput.Equals(decimalSeparator) && !Text.Contains(decimalSeparator)) 
        {
            // Decimal separator  
        } 
        else if (AllowNegative &&  keyInput.Equals(negativeSign) && (SelectionStart == 0) && !Text.Contains(negativeSign)) 
        {
            // Negative sign  
        } 
        else if ( e.KeyChar == '\b') 
        {
            // Backspace key is OK  
        }
        else
        {
            e.Handled = true;
        }  
    }

    #region Check

    public override bool Check()
    {
        if (!base.Check()) return false;
        // Compares text exactly, so only "0" fails while "0.0" or "-0" pass; disabled, read-only
        // or null-allowing boxes skip the test.
        if ( this.Enabled && !this.ReadOnly && !AllowNull && !AllowZero&& Value != string.Empty && Value=="0")
        {
            MessageBox.Warning($"{this.GetLable()} must be non zero value");
            return false;
        }
        return true;
    }

    #endregion

    #endregion
}
