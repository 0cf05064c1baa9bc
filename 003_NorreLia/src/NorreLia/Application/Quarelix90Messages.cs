/*
 * Supplies fixed error strings; NotLoaded is built from the string value of Valdanex.ProductName.
 */
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using NorreLia.Data;

namespace NorreLia.Application
{
    public class Quarelix90Messages
    {
        public string NotLoaded { get => Valdanex.ProductName.GetStringValue() + " is not loaded"; }
        public string KeyErrorReadData { get => "Error in reading some data from key!"; }
    }
}
