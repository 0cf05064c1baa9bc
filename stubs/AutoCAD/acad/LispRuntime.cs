// Stand-in for the AutoCAD host's AutoLISP runtime behind accore.dll's exports (see README): the
// native library (../native/accore.c) hands each call on to this console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Acad
{
    /// <summary>
    /// The console's Lisp: a symbol table (set by "(setq name value)" typed at the console and by
    /// acedPutSym, read by acedGetSym), acedInvoke on the registered Lisp functions and
    /// acedEvaluateLisp on a call written as a typed line. Result buffers cross as their
    /// UnmanagedObject pointers.
    /// </summary>
    internal static class LispRuntime
    {
        // the host's result codes
        private const int RTNORM = 5100, RTERROR = -5001;

        private static readonly Dictionary<string, TypedValue[]> symbols = new Dictionary<string, TypedValue[]>(StringComparer.OrdinalIgnoreCase);

        // call, as accore.c numbers them: 0 acedGetSym, 1 acedPutSym, 2 acedInvoke, 3 acedEvaluateLisp
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Entry(int call, IntPtr text, IntPtr args, IntPtr result);

        // held here so that the native library's pointer to it stays valid
        private static Entry entry;

        [DllImport("libaccore.so", CallingConvention = CallingConvention.Cdecl)]
        private static extern void acad_lisp_host(Entry entry);

        /// <summary>Hands the native library the entry of this runtime.</summary>
        internal static void Start()
        {
            entry = Call;
            acad_lisp_host(entry);
        }

        private static int Call(int call, IntPtr text, IntPtr args, IntPtr result)
        {
            try
            {
                TypedValue[] value;
                switch (call)
                {
                    case 0: symbols.TryGetValue(Marshal.PtrToStringUni(text), out value); break;
                    case 1: Set(Marshal.PtrToStringUni(text), Buffer(args).AsArray()); return RTNORM;
                    case 2:
                        {
                            var items = Buffer(args).AsArray();
                            if (!Invoke(Convert.ToString(items[0].Value), items.Skip(1).ToArray(), out value)) return RTERROR;
                            break;
                        }
                    default: if (!Evaluate(Marshal.PtrToStringUni(text), out value)) return RTERROR; break;
                }
                if (value != null) Marshal.WriteIntPtr(result, new ResultBuffer(value).UnmanagedObject);
                return RTNORM;
            }
            catch (System.Exception e)
            {
                // as the host does, an error in a Lisp function is reported and the call answers an error status
                if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine("; error: " + e.GetType().FullName + ": " + e.Message);
                return RTERROR;
            }
        }

        private static ResultBuffer Buffer(IntPtr pointer) => (ResultBuffer)DisposableWrapper.Create(typeof(ResultBuffer), pointer, false);

        /// <summary>A symbol's value; several values are one list, nil (or nothing) leaves the symbol with none.</summary>
        private static void Set(string name, TypedValue[] values)
        {
            if (values.Length == 0 || values.Length == 1 && values[0].TypeCode == (short)LispDataType.Nil) symbols.Remove(name);
            else if (values.Length == 1 || values[0].TypeCode == (short)LispDataType.ListBegin && End(values, 0) == values.Length - 1) symbols[name] = values;
            else symbols[name] = new[] { new TypedValue((int)LispDataType.ListBegin) }.Concat(values).Concat(new[] { new TypedValue((int)LispDataType.ListEnd) }).ToArray();
        }

        private static int End(TypedValue[] values, int begin)
        {
            int depth = 0;
            for (int i = begin; i < values.Length; i++)
            {
                if (values[i].TypeCode == (short)LispDataType.ListBegin) depth++;
                else if (values[i].TypeCode == (short)LispDataType.ListEnd || values[i].TypeCode == (short)LispDataType.DottedPair) depth--;
                if (depth == 0) return i;
            }
            return -1;
        }

        /// <summary>The value of a symbol as the console reads it: nil when it has none.</summary>
        internal static TypedValue[] ValueOf(string name) =>
            symbols.TryGetValue(name, out var value) ? value : new[] { new TypedValue((int)LispDataType.Nil) };

        /// <summary>"(setq name value)" typed at the console: sets the symbol and answers its value.</summary>
        internal static bool Setq(string line, out TypedValue[] value)
        {
            value = null;
            var m = Regex.Match(line, @"^\(\s*setq\s+([^\s()""]+)\s+(.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) return false;
            value = new LispReader("(setq " + m.Groups[2].Value + ")").ReadCall(out _).ToArray();
            Set(m.Groups[1].Value, value);
            return true;
        }

        /// <summary>A call written as a typed line.</summary>
        private static bool Evaluate(string line, out TypedValue[] value)
        {
            if (Setq(line, out value)) return true;
            var args = new LispReader(line).ReadCall(out var name);
            return Invoke(name, args, out value);
        }

        /// <summary>Runs a registered Lisp function; false for a function that nothing defines.</summary>
        private static bool Invoke(string name, IList<TypedValue> args, out TypedValue[] value)
        {
            value = null;
            if (!Program.Call(name, args, out var result)) return false;
            value = Values(result);
            return true;
        }

        /// <summary>A Lisp function's return value as the host passes it back.</summary>
        private static TypedValue[] Values(object result)
        {
            switch (result)
            {
                case null: return new[] { new TypedValue((int)LispDataType.Nil) };
                case ResultBuffer rb: return rb.AsArray();
                case TypedValue tv: return new[] { tv };
                case bool b: return new[] { b ? new TypedValue((int)LispDataType.T_atom, true) : new TypedValue((int)LispDataType.Nil) };
                case string s: return new[] { new TypedValue((int)LispDataType.Text, s) };
                case short i: return new[] { new TypedValue((int)LispDataType.Int16, i) };
                case int i: return new[] { new TypedValue((int)LispDataType.Int32, i) };
                case double d: return new[] { new TypedValue((int)LispDataType.Double, d) };
                case Point3d p: return new[] { new TypedValue((int)LispDataType.Point3d, p) };
                case Point2d p: return new[] { new TypedValue((int)LispDataType.Point2d, p) };
                case ObjectId id: return new[] { new TypedValue((int)LispDataType.ObjectId, id) };
                default: throw new NotSupportedException("a Lisp function cannot return " + result.GetType().Name);
            }
        }
    }
}
