/*
 * Retypes the inherited reference as a text style table record, reading null for any other type.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{    public sealed class TextStyle : DBRecord
    {
        #region Variables
        public new TextStyleTableRecord Refrence { get { return base.Refrence as TextStyleTableRecord; } set { base.Refrence = value; } }
        #endregion
    }
}
