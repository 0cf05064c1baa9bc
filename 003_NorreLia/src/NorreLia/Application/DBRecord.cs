/*
 * Wraps AutoCAD symbol table records: DBRecord exposes the SymbolTableRecord held in the inherited
 * Refrence and reads or writes its Name. TextStyle creates a fresh TextStyleTableRecord when
 * constructed, and TextStyles narrows the DBTable string indexer to TextStyle.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    public abstract class DBRecord : DBObject
    {
        #region Initializer
        public DBRecord()
        {

        }
        #endregion
        #region Properties
        internal SymbolTableRecord AutoCADRecord { get => Refrence as SymbolTableRecord; }
        /// <summary>
        /// The setter is internal because DBTable's indexer setter assigns the lookup key as the
        /// name just before adding the record.
        /// </summary>
        public string Name { get => AutoCADRecord.Name; internal set => AutoCADRecord.Name = value; }
        #endregion
    }

    public sealed class TextStyles : DBTable
    {
        #region Members
        #endregion

        #region Initializer
        public TextStyles()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// The getter yields null when the key is missing or the stored record is not a TextStyle.
        /// </summary>
        public TextStyle this[string name] { get => base[name] as TextStyle; set => base[name] = value; }

        #endregion
    }

    public sealed class TextStyle : DBRecord
    {
        #region Members
        #endregion
        #region Initializer
        public TextStyle()
        {
            Refrence = new TextStyleTableRecord();
        }
        #endregion
        #region Properties
        TextStyleTableRecord AutoCADTextStyle { get => Refrence as TextStyleTableRecord; }
        #endregion
    }
}
