/*
 * Wraps the AutoCAD editor's selection prompt types so callers use this namespace's own
 * PromptSelectionResult, SelectionSet and SelectionFilter instead of the native ones. A
 * PromptSelectionResult keeps the editor and the native result. Its Value builds one SelectionSet
 * on first use. That set reaches back through the result to the editor's document database to turn
 * the selected object ids into DBObject instances. SelectionFilter builds native filters from DXF
 * typed values, either by registered XData application name or by layer.
 */
using System.Linq;
using System.Windows.Forms;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using db = Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Colors;
using NorreLia.Data;
using NorreLia.Application;

namespace NorreLia.Application
{
    public class PromptSelectionResult
    {
        /// <summary>
        /// Kept so a SelectionSet can reach the document database when it resolves its object ids.
        /// </summary>
        internal readonly Editor CurrentEditor;

        internal readonly Autodesk.AutoCAD.EditorInput.PromptSelectionResult RawResult;

        private SelectionSet _value;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal PromptSelectionResult(Editor editor, Autodesk.AutoCAD.EditorInput.PromptSelectionResult refrence)
        {
            CurrentEditor = editor;
            RawResult = refrence;
        }

        public PromptStatus Status
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Maps the native prompt status onto this library's PromptStatus through the
                // ConvertEnum extension.
                return RawResult.Status.ConvertEnum<PromptStatus>();
            }
        }

        public SelectionSet Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Built once on first read and cached, so repeated reads return the same
                // SelectionSet, but its ToArray still reads the database again on each call.
                if (_value == null)
                {
                    _value = new SelectionSet(this, RawResult.Value);
                }
                return _value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DBObject[] GetDBObjects()
        {
            // Goes through Value, so the first call here also creates the cached SelectionSet.
            return Value.ToArray();
        }
    }

    public class SelectionSet
    {
        private readonly PromptSelectionResult result;

        internal readonly Autodesk.AutoCAD.EditorInput.SelectionSet NativeSelectionSet;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SelectionSet(PromptSelectionResult result, Autodesk.AutoCAD.EditorInput.SelectionSet refrence)
        {
            // A null native set is accepted; the field then stays null, and ToArray falls back to
            // an empty array.
            if (refrence != null)
            {
                NativeSelectionSet = refrence;
            }
            this.result = result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DBObject[] ToArray()
        {
            if (NativeSelectionSet != null)
            {
                // Object ids are resolved against the database of the document whose editor
                // produced the prompt result.
                var database = result.CurrentEditor.Document.Database;
                var ids = NativeSelectionSet.GetObjectIds();
                var list = database.GetObjects(ids);
                return list;
            }
            // Returns an empty array rather than null, so callers can iterate the result without a
            // null check.
            return new DBObject[0];
        }
    }

    public class SelectionFilter
    {
        internal Autodesk.AutoCAD.EditorInput.SelectionFilter NativeFilter;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SelectionFilter()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SelectionFilter ByXData(string[] xdata)
        {
            // Builds one TypedValue per name, each with DXF group code 1001, the registered
            // application name of an XData block. A null array throws at xdata.Length.
            var typedValueList = new db.TypedValue[xdata.Length];
            for (int i = 0; i < xdata.Length; i++)
            {
                typedValueList.SetValue(new db.TypedValue(1001, xdata[i]), i);
            }
            return new SelectionFilter
            {
                NativeFilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValueList)
            };
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SelectionFilter ByXData(string xdata)
        {
            // Single-name form of the array overload above, producing a one-entry filter with the
            // same group code 1001.
            var typedValueList = new db.TypedValue[1];
            typedValueList[0] = new db.TypedValue(1001, xdata);
            return new SelectionFilter
            {
                NativeFilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValueList)
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SelectionFilter ByLayer(string layer)
        {
            var typedValueList = new db.TypedValue[1];
            // DXF group code 8 matches the entity's layer name.
            typedValueList[0] = new db.TypedValue(8, layer);
            var selectionFilter = new Autodesk.AutoCAD.EditorInput.SelectionFilter(typedValueList);

            var filter = new SelectionFilter
            {
                NativeFilter = selectionFilter
            };
            return filter;
        }
    }

}
