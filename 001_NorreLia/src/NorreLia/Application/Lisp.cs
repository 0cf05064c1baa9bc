/*
 * Wraps the AutoCAD host's native LISP entry points so managed code can evaluate LISP text, call
 * LISP functions with arguments, and read or write LISP symbols. Each native call hands back an
 * unmanaged result buffer pointer. That pointer is wrapped as a ResultBuffer and turned into
 * object lists by LispExtention.ResultBufferToList, while arguments go the other way through
 * ObjectsToResultBuffer. Single-value overloads return only the first converted item, and Assoc
 * searches those lists like a LISP association list. Dictionary and entity data lookups, block
 * insertion and file lookup are built on Eval and EvaluateLispExpression.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Globalization;

namespace NorreLia.Application
{
    public class Lisp
    {
        /// <summary>
        /// Stored by the constructor, but no method here reads it.
        /// </summary>
        private readonly Document _document;

        /// <summary>
        /// Reads the current value of a LISP symbol into a newly allocated result buffer.
        /// </summary>
        [DllImport("acad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetSym"), SuppressUnmanagedCodeSecurity]
        private static extern int acedGetSym(string name, out nint newValues);
        /// <summary>
        /// Calls a LISP function, where the first item of the argument buffer names the function.
        /// </summary>
        [DllImport("acad.exe", CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedInvoke")]
        private static extern int acedInvoke(nint args, out nint result);
        [DllImport("acad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedPutSym")]
        private static extern int acedPutSym(string str, nint rb);
        /// <summary>
        /// The two acedEvaluateLisp imports differ only in their C++ mangled entry name, one for
        /// 32-bit and one for 64-bit processes. Eval picks between them at run time.
        /// </summary>
        [DllImport("acad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedEvaluateLisp@@YAHPB_WAAPAUresbuf@@@Z")]
        private static extern int acedEvaluateLisp32(string expr, out nint result);
        [DllImport("acad.exe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedEvaluateLisp@@YAHPEB_WAEAPEAUresbuf@@@Z")]
        private static extern int acedEvaluateLisp64(string expr, out nint result);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Lisp(Document document)
        {
            _document = document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Eval(string lispString, out List<object> values)
        {
            values = null;
            nint result = IntPtr.Zero;
            // A pointer size of 4 means a 32-bit process. Only the import that matches the process
            // is ever called, so the other name is never resolved.
            if (IntPtr.Size == 4)
                acedEvaluateLisp32(lispString, out result);
            else
                acedEvaluateLisp64(lispString, out result);
            // The native return code is ignored. A zero pointer means there is no result, and
            // values then stays null.
            if (result != IntPtr.Zero)
            {
                // Passing true hands ownership of the native buffer to the wrapper, which frees it
                // when disposed or finalized.
                var resultBuffer = DisposableWrapper.Create(typeof(ResultBuffer), result, true) as ResultBuffer;

                // The converter consumes the typed values from a queue in buffer order.
                values = LispExtention.ResultBufferToList(new Queue<TypedValue>(resultBuffer.AsArray()));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Eval(string lispString)
        {
            List<object> values = null;
            Eval(lispString, out values);
            // Null is returned both when no buffer came back and when it converted to an empty
            // list.
            if (values != null && values.Count > 0)
            {
                return values[0];
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object EvaluateLispExpression(string lispString)
        {
            var args = new ResultBuffer();
            // Splits on single spaces, so "findfile acad.pgp" becomes two strings, the first being
            // the function name. Repeated spaces produce empty strings. The raw ResultBuffer is
            // returned, not a converted list.
            var values = lispString.Split(' ').ToArray();
            args = LispExtention.ObjectsToResultBuffer(values);
            nint result = IntPtr.Zero;
            acedInvoke(args.UnmanagedObject, out result);
            if (result != IntPtr.Zero)
            {
                var rb = DisposableWrapper.Create(typeof(ResultBuffer), result, true) as ResultBuffer;
                return rb;
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<object> EvaluateLispExpression(string lispString, object[] args)
        {
            var resultBuffer = new ResultBuffer();
            // The function name goes first, tagged with type code 5005, the ARX string type,
            // followed by the converted arguments.
            resultBuffer.Add(new TypedValue(5005, lispString));
            foreach (var arg in LispExtention.ObjectsToResultBuffer(args))
            {
                resultBuffer.Add(arg);
            }
            nint result = IntPtr.Zero;
            acedInvoke(resultBuffer.UnmanagedObject, out result);
            if (result != IntPtr.Zero)
            {
                var r = DisposableWrapper.Create(typeof(ResultBuffer), result, true) as ResultBuffer;
                return LispExtention.ResultBufferToList(new Queue<TypedValue>(r.AsArray()));
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetSymbol(string name, out List<object> values)
        {
            values = null;
            nint result = IntPtr.Zero;
            acedGetSym(name, out result);
            if (result != IntPtr.Zero)
            {
                var resultBuffer = DisposableWrapper.Create(typeof(ResultBuffer), result, true) as ResultBuffer;
                values = LispExtention.ResultBufferToList(new Queue<TypedValue>(resultBuffer.AsArray()));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetSymbol(string name)
        {
            List<object> values = null;
            object value = null;
            GetSymbol(name, out values);
            // When the symbol produced a buffer, the first converted value is returned. Otherwise
            // the result is null.
            if (values != null)
            {
                value = values[0];
            }

            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PutSymbol(string name, object[] values)
        {
            // All values become one buffer assigned to the symbol. The single-value overload wraps
            // its value in a one-item array.
            var rb = LispExtention.ObjectsToResultBuffer(values);

            acedPutSym(name, rb.UnmanagedObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PutSymbol(string name, object value)
        {
            PutSymbol(name, new[] { value });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<object> GetLData(string dictionaryName, string key)
        {
            // The lookup runs only if the symbol named by HelperUtililites.ApplicationProduct is
            // non-nil. Otherwise null is returned without evaluating anything.
            if (GetSymbol(HelperUtililites.ApplicationProduct) != null)
            {
                List<object> values = null;
                // dictionaryName is inserted unquoted and unescaped, so it must be LISP text that
                // yields an entity name. The key is escaped and quoted. The result is also left in
                // the LISP variable l_data by setq.
                Eval("(setq l_data (wf_dict_cdr2list (vlax-ename->vla-object " + dictionaryName + ") \"" + EscapeLispString(key) + "\"))", out values);
                return values;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<object> GetEntityLData(string hand, string key)
        {
            if (GetSymbol(HelperUtililites.ApplicationProduct) != null)
            {
                List<object> values = null;
                // The handle is quoted and resolved to an entity name by handent, and nil is
                // passed as the second argument.
                Eval("(RDS:Quarelix_Get_Tag_Value (handent \"" + EscapeLispString(hand) + "\") nil \"" + EscapeLispString(key) + "\")", out values);
                return values;
            }
            return null;
        }

        private static string EscapeLispString(string value)
        {
            // Backslashes are doubled first so the backslashes added for quotes are not doubled
            // again. For example, a"b\c becomes a\"b\\c. A null value stays null.
            return value?.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Assoc(string key, List<object> data, out List<object> values)
        {
            values = null;
            // Each item of data must be a List<object> with a non-null first element. The
            // comparison ignores case through ToLower. Only the first match is used, and values
            // receives its remaining elements, like cdr.
            var filteredList = data.ToList().Where(q => ((List<object>)q)[0].ToString().ToLower() == key.ToLower()).ToList();
            if (filteredList.Count() > 0)
            {
                var item = filteredList[0] as List<object>;
                values = item.Skip(1).ToList();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Assoc(string key, List<object> data)
        {
            List<object> values = null;
            Assoc(key, data, out values);
            // Returns the first element after the key, or null when nothing matched.
            if (values != null)
                return values[0];
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object[] Command(string command, string arguments)
        {
            var values = EvaluateLispExpression("comand", new object[] { command, arguments });
            // A null result becomes an empty array, so callers never get null.
            return values == null ? new object[0] : values.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertBlock(string filename, Point point, double scaleX, double scaleY, double scaleZ, string attributes)
        {
            // Attributes, when given, are prefixed with a comma so they follow the Z scale in the
            // command input.
            if (attributes != string.Empty)
            {
                attributes = "," + attributes;
            }
            // "@" makes the insertion point relative to the last point. Coordinates and scales are
            // formatted with the invariant culture, so a decimal point is always used.
            Command("-insert", filename + ",@" + Convert.ToString(point.X, CultureInfo.InvariantCulture) + "," + Convert.ToString(point.Y, CultureInfo.InvariantCulture) + "," + Convert.ToString(point.Z, CultureInfo.InvariantCulture) + ",S," + scaleX.ToString(CultureInfo.InvariantCulture) + "," + scaleY.ToString(CultureInfo.InvariantCulture) + "," + scaleZ.ToString(CultureInfo.InvariantCulture) + attributes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertBlock(string filename, Point point, double scaleX, double scaleY, double scaleZ)
        {
            InsertBlock(filename, point, scaleX, scaleY, scaleZ, string.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string get_absolute_path(string path)
        {
            // Only the path is passed as the argument.
            var result = EvaluateLispExpression("findfile", new object[] { path });
            // The first converted value of findfile's result is returned as a string.
            return result[0].ToString();
        }
    }
}
