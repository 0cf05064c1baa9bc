/*
 * Combo box offering five decimal precisions; each ListValue pairs a digit count from 0 to 4 with
 * a format pattern of that many decimals, such as "0.00".
 */
namespace NorreLia.UserInterface;

using System.ComponentModel;
using NorreLia.Data;

public class PrecisionBox : ComboBox
{
    #region PropertyStatic

    /// <summary>
    /// Every access builds a new ListValue instance rather than returning a shared one.
    /// </summary>
    public static ListValue P0 => new ListValue{Value = 0,Display = "0"};
    public static ListValue P1 => new ListValue{Value = 1,Display = "0.0"};
    public static ListValue P2 => new ListValue{Value = 2,Display = "0.00"};
    public static ListValue P3 => new ListValue{Value = 3,Display = "0.000"};
    public static ListValue P4 => new ListValue{Value = 4,Display = "0.0000"};


    #endregion
    #region ClassMethod
    
    public PrecisionBox()
    {
        generateItems();
    }
    private void generateItems()
    {
        // Items are added only at run time, so in the designer the constructor adds nothing to the
        // list.
        if (LicenseManager.UsageMode == LicenseUsageMode.Runtime) 
        {
            UserInterfaceExtention.Add(Values);
            Values.Add(P0);
            Values.Add(P1);
            Values.Add(P2);
            Values.Add(P3);
            Values.Add(P4);

        }
    }
    #endregion
}
