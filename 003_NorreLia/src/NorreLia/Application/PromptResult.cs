/*
 * Wraps AutoCAD editor prompt and selection results, and adds selection filters,
 * registered-application tables and system variable access. PromptResult and PromptPointResult
 * hold the AutoCAD result in Refrence and convert its status and value. PromptSelectionResult
 * keeps its Editor so that the SelectionSet it builds lazily can reach the document database and
 * turn picked ObjectIds into wrapper objects. SelectionFilter builds AutoCAD filters from typed
 * values for XData application names, logical operators or a layer. SystemVariables passes reads
 * and writes directly to the application's system variables.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using NorreLia.Data;
using System;

namespace NorreLia.Application
{
    public class PromptResult
    {
        #region Members
        /// <summary>
        /// Assigned after construction through the internal Refrence property; the members below
        /// read it without a null check.
        /// </summary>
        Autodesk.AutoCAD.EditorInput.PromptResult _Refrence;
        #endregion

        #region Initializer
        public PromptResult()
        {
        }
        #endregion

        #region Properties
        internal Autodesk.AutoCAD.EditorInput.PromptResult Refrence { get => _Refrence; set => _Refrence = value; }
        /// <summary>
        /// Converts AutoCAD's status enum into the library's PromptStatus through
        /// Data.Extension.ConvertEnum.
        /// </summary>
        public PromptStatus Status => Data.Extension.ConvertEnum<PromptStatus>(Refrence.Status);
        public string Result => Refrence.StringResult;
        #endregion

        #region Methods
        public override string ToString()
        {
            return Refrence.ToString();
        }
        public string ToString(IFormatProvider provider)
        {
            return Refrence.ToString(provider);
        }
        #endregion
    }

    public class PromptPointResult : PromptResult
    {
        #region Initializer
        public PromptPointResult()
        {

        }
        #endregion

        #region Properties
        /// <summary>
        /// Refrence must hold an AutoCAD PromptPointResult; otherwise the cast gives null and
        /// reading Value throws.
        /// </summary>
        public Point Value => AutoCADPromptResult.Value.ToPoint();
        internal Autodesk.AutoCAD.EditorInput.PromptPointResult AutoCADPromptResult => Refrence as Autodesk.AutoCAD.EditorInput.PromptPointResult;
        #endregion

        #region Methods
        public sealed override string ToString()
        {
            return AutoCADPromptResult.ToString();
        }
        /// <summary>
        /// This hides the base overload rather than overriding it, so a call through a PromptResult
        /// reference runs the base version.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return AutoCADPromptResult.ToString(provider);
        }
        #endregion
    }
    public class PromptSelectionResult
    {
        #region Members
        /// <summary>
        /// Kept so that SelectionSet.ToArray can reach Editor.Document.Database.
        /// </summary>
        internal readonly Editor Editor = null;
        internal readonly Autodesk.AutoCAD.EditorInput.PromptSelectionResult Refrence = null;
        SelectionSet _Value = null;
        #endregion
        #region Intilizer
        internal PromptSelectionResult(Editor editor, Autodesk.AutoCAD.EditorInput.PromptSelectionResult refrence)
        {
            Refrence = refrence;
            Editor = editor;
        }

        #endregion
        #region Properties
        public PromptStatus Status => Data.Extension.ConvertEnum<PromptStatus>(Refrence.Status);
        /// <summary>
        /// Built on the first read and cached. Refrence.Value may be null, and SelectionSet turns
        /// that case into an empty array.
        /// </summary>
        public SelectionSet Value
        {
            get
            {
                if (_Value == null)
                {
                    _Value = new SelectionSet(this, Refrence.Value);
                }
                return _Value;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Each call converts the ids again; only the SelectionSet wrapper is cached, not the
        /// array.
        /// </summary>
        public DBObject[] GetDBObjects()
        {
            return Value.ToArray();
        }
        #endregion
    }
    public class SelectionSet
    {
        #region Members
        #endregion
        #region Instance
        readonly PromptSelectionResult Result;
        internal readonly Autodesk.AutoCAD.EditorInput.SelectionSet Refrence;
        internal SelectionSet(PromptSelectionResult result, Autodesk.AutoCAD.EditorInput.SelectionSet refrence)
        {
            Refrence = refrence;
            Result = result;
        }
        #endregion
        #region Properties
        #endregion
        #region Methods
        public DBObject[] ToArray()
        {
            // A null AutoCAD selection set gives an empty array instead of an exception.
            if (Refrence != null)
            {
                Database database = Result.Editor.Document.Database;
                Autodesk.AutoCAD.DatabaseServices.ObjectId[] objectIds = Refrence.GetObjectIds();
                // Converts the picked ids into library wrappers through the current document's
                // database.
                DBObject[] dBObjects = database.ObjectIdsToDBObjects(objectIds);
                return dBObjects;
            }
            else
                return new DBObject[] { };

        }

        #endregion
    }

    public class SelectionFilter
    {
        #region Members
        /// <summary>
        /// refrence to AutoCAD Selection Filter
        /// </summary>
        internal Autodesk.AutoCAD.EditorInput.SelectionFilter Refrence;
        #endregion

        #region Initializer
        internal SelectionFilter()
        {
        }
        #endregion

        #region Properties


        #endregion
        #region Methods
        private void getRefrence()
        {

        }
        #endregion
        #region  Static
        /// <summary>
        /// Every argument is first passed through ToSPIDKey. Converted entries that equal an
        /// opening or closing and, or, not or xor marker, ignoring case, become operator entries,
        /// and all other entries become XData application names. For example, if the converted
        /// array is {"&lt;or", K1, K2, "or&gt;"}, indexes 0 and 3 become Operator values and 1 and
        /// 2 become ExtendedDataRegAppName values.
        /// </summary>
        public static SelectionFilter ByXData(params string[] xdata)
        {
            // The operator test runs on the converted strings, not on the caller's originals, and
            // the array length follows the converted array.
            xdata = xdata.ToSPIDKey();
            TypedValue[] TypedValues = new TypedValue[xdata.Length];
            for (int i = 0; i < xdata.Length; i++)
            {
                if (xdata[i].ToLower() == "<and" ||
                    xdata[i].ToLower() == "and>" ||
                    xdata[i].ToLower() == "<or" ||
                    xdata[i].ToLower() == "or>" ||
                    xdata[i].ToLower() == "<not" ||
                    xdata[i].ToLower() == "not>" ||
                    xdata[i].ToLower() == "<xor" ||
                    xdata[i].ToLower() == "xor>"
                    )
                    TypedValues.SetValue(new TypedValue((int)DxfCode.Operator, xdata[i]), i);
                else
                    TypedValues.SetValue(new TypedValue((int)DxfCode.ExtendedDataRegAppName, xdata[i]), i);
            }
            var r = new SelectionFilter()
            {
                Refrence = new Autodesk.AutoCAD.EditorInput.SelectionFilter(TypedValues)
            };
            return r;
        }
        /// <summary>
        /// A call with a single string binds to this overload rather than the params one, so the
        /// converted string is always used as an application name and is never treated as an
        /// operator.
        /// </summary>
        public static SelectionFilter ByXData(string xdata)
        {
            xdata = xdata.ToSPIDKey();
            TypedValue[] TypedValues = new TypedValue[1];
            TypedValues.SetValue(new TypedValue((int)DxfCode.ExtendedDataRegAppName, xdata), 0);
            SelectionFilter r = new SelectionFilter()
            {
                Refrence = new Autodesk.AutoCAD.EditorInput.SelectionFilter(TypedValues)
            };
            return r;
        }
        public static SelectionFilter ByLayer(string layer)
        {
            var values = new TypedValue[1];
            // Matches entities whose layer name (DXF group 8) equals the given string.
            values[0] = new TypedValue((int)DxfCode.LayerName, layer);
            var refrence = new Autodesk.AutoCAD.EditorInput.SelectionFilter(values);
            var r = new SelectionFilter()
            {
                Refrence = refrence
            };
            return r;
        }
        #endregion
    }
    internal sealed class RegApps : DBTable
    {
        #region Members
        #endregion
        #region Initializer
        public RegApps()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Narrows the base indexer to RegApp; the getter gives null when the name is missing or
        /// the record is not a RegApp.
        /// </summary>
        public RegApp this[string name] { get => base[name] as RegApp; set => base[name] = value; }
        #endregion
        #region Methods

        #endregion
    }

    internal sealed class RegApp : DBRecord
    {
        #region Members
        #endregion

        #region Initializer
        public RegApp()
        {
            // Each new RegApp starts with its own new RegAppTableRecord, which the table indexer
            // then names and adds.
            Refrence = new RegAppTableRecord();
        }
        #endregion


        #region Properties
        RegAppTableRecord AutoCADRegApp { get => Refrence as RegAppTableRecord; }
        #endregion

        #region Methods

        #endregion
    }

    public class SystemVariables
    {
        #region Members
        #endregion
        #region Initializer
        internal SystemVariables()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Reads and writes go directly to the application-wide variables without opening a
        /// document or a transaction; values are passed as object, so callers must cast them to the
        /// variable's type.
        /// </summary>
        public object this[string key] { get => Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(key); set => Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable(key, value); }
        #endregion
    }

}
