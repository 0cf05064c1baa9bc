/*
 * Bridges .NET code to AutoCAD's AutoLISP interpreter through native exports of accore.dll, to
 * evaluate expressions, invoke LISP functions, and read and write LISP symbols. Each public call
 * picks an import by AutoCAD.AutoCADVersion and AutoCAD.Is64bit and passes a native result-buffer
 * pointer. Any returned buffer is converted through LispExtention into a list of objects. The
 * LData, command, insert and distance helpers sit on EvaluateLispExpression with argument arrays
 * and rely on the named LISP functions existing in the session, and Assoc picks values out of such
 * returned lists.
 */
namespace NorreLia.Application
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using AcResultBuffer = Autodesk.AutoCAD.DatabaseServices.ResultBuffer;

    public class Lisp
    {
        /// <summary>
        /// Undecorated export name, used only when AutoCADVersion is 19.1 or lower; the two imports
        /// after it bind the same function under C++ decorated names, the one with PEB/PEAPEA being
        /// the 64-bit form.
        /// </summary>
        [DllImport("accore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedGetSym")]
        [System.Security.SuppressUnmanagedCodeSecurity]
        private static extern Int32 acedGetSym(string LispString, out IntPtr result);

        [DllImport("accore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode,
            EntryPoint = "?acedGetSym@@YAHPB_WPAPAUresbuf@@@Z")]
        private static extern int acedGetSym2015(string lispString, out System.IntPtr result);

        [DllImport("accore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode,
            EntryPoint = "?acedGetSym@@YAHPEB_WPEAPEAUresbuf@@@Z")]
        private static extern int acedGetSym2015x64(string lispString, out System.IntPtr result);

        /// <summary>
        /// The same version and bitness split applies to acedInvoke and acedPutSym below.
        /// </summary>
        [DllImport("accore.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "acedInvoke")]
        private static extern int acedInvoke(IntPtr args, out IntPtr result);

        [DllImport("accore.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedInvoke@@YAHPBUresbuf@@PAPAU1@@Z")]
        private static extern int acedInvoke2015(System.IntPtr args, out System.IntPtr result);

        [DllImport("accore.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedInvoke@@YAHPEBUresbuf@@PEAPEAU1@@Z")]
        private static extern int acedInvoke2015x64(System.IntPtr args, out System.IntPtr result);


        [DllImport("accore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl,
            EntryPoint = "acedPutSym")]
        private static extern Int32 acedPutSym(string LispString, IntPtr result);

        [DllImport("accore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode,
            EntryPoint = "?acedPutSym@@YAHPB_WPAUresbuf@@@Z")]
        private static extern int acedPutSym2015(string lispString, System.IntPtr result);

        [DllImport("accore.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode,
            EntryPoint = "?acedPutSym@@YAHPEB_WPEAUresbuf@@@Z")]
        private static extern int acedPutSym2015x64(string lispString, System.IntPtr result);

        /// <summary>
        /// acedEvaluateLisp has only decorated imports, so Eval chooses between them by bitness
        /// alone, whatever the version.
        /// </summary>
        [DllImport("accore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedEvaluateLisp@@YAHPB_WAAPAUresbuf@@@Z")]
        private static extern Int32 acedEvaluateLisp(string LispLine, out IntPtr result);

        [DllImport("accore.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?acedEvaluateLisp@@YAHPEB_WAEAPEAUresbuf@@@Z")]
        private static extern Int32 acedEvaluateLisp64(string LispLine, out IntPtr result);


        /// <summary>
        /// Stored at construction; the constructor is internal, so instances are created only from
        /// within this assembly.
        /// </summary>
        private readonly Document Document;


        internal Lisp(Document document)
        {
            Document = document;
        }
        
        /// <summary>
        /// The native status code is ignored; success is judged only by a non-zero result pointer,
        /// and values stays null otherwise.
        /// </summary>
        public void Eval(string lispString, out List<object> values)
        {
            values = null;
            IntPtr intPtr = IntPtr.Zero;
            
            if (AutoCAD.Is64bit)
                acedEvaluateLisp64(lispString, out intPtr);
            else
                acedEvaluateLisp(lispString, out intPtr);

            if (intPtr != IntPtr.Zero)
            {
                // Wrapping with autoDelete true hands ownership of the native buffer to the
                // managed wrapper, which frees it when disposed or finalized; its items are copied
                // into a queue for conversion.
                AcResultBuffer acResultBuffer = Autodesk.AutoCAD.Runtime
                    .DisposableWrapper.Create(typeof(AcResultBuffer), intPtr, true) as AcResultBuffer;
                values = LispExtention.ResultBufferToList(new Queue<TypedValue>(acResultBuffer.AsArray()));
            }
        }

        /// <summary>
        /// Returns only the first converted value; a null or empty list gives null.
        /// </summary>
        public object Eval(string lispString)
        {
            List<object> values = null;
            Eval(lispString, out values);
            if (values != null && values.Count > 0)
                return values[0];
            else
                return null;
        }

        /// <summary>
        /// Splits the text on single spaces, so "foo 1 2" becomes the strings "foo", "1" and "2",
        /// and doubled spaces yield empty-string items; the first item names the function to
        /// invoke.
        /// </summary>
        public object EvaluateLispExpression(string lispString)
        {
            ResultBuffer buffer = new ResultBuffer();
            object[] evaluateArgs = lispString.Split(' ').ToArray();
            buffer = LispExtention.ObjectsToResultBuffer(evaluateArgs);
            IntPtr intPtr = IntPtr.Zero;
            
            if (AutoCAD.AutoCADVersion <= 19.1) acedInvoke(buffer.UnmanagedObject, out intPtr);
            else
            {
                
                if (AutoCAD.Is64bit)
                    acedInvoke2015x64(buffer.UnmanagedObject, out intPtr);
                else
                    acedInvoke2015(buffer.UnmanagedObject, out intPtr);
            }

            if (intPtr != IntPtr.Zero)
            {
                // Unlike the params overload, this returns the wrapped buffer itself rather than a
                // converted list; disposing it frees the native memory.
                var result = (Autodesk.AutoCAD.Runtime.DisposableWrapper.Create(typeof(ResultBuffer), intPtr, true) as ResultBuffer);
                return result;
            }

            return null;
        }

        public List<object> EvaluateLispExpression(string lispString, params object[] args)
        {
            ResultBuffer lispFunction = new ResultBuffer();
            // The function name goes first with type code 5005, the ADS string type, followed by
            // the converted arguments in their given order.
            lispFunction.Add(new TypedValue(5005, lispString));

            foreach (TypedValue tv in LispExtention.ObjectsToResultBuffer(args))
                lispFunction.Add(tv);

            IntPtr intPtr = IntPtr.Zero;
            
            // Version 19.1 or lower uses the undecorated export; later versions pick the decorated
            // 32- or 64-bit one.
            if (AutoCAD.AutoCADVersion <= 19.1)
                acedInvoke(lispFunction.UnmanagedObject, out intPtr);
            else
            {
                
                if (AutoCAD.Is64bit)
                    acedInvoke2015x64(lispFunction.UnmanagedObject, out intPtr);
                else
                    acedInvoke2015(lispFunction.UnmanagedObject, out intPtr);
            }

            if (intPtr != IntPtr.Zero)
            {
                AcResultBuffer acResultBuffer = Autodesk.AutoCAD.Runtime
                    .DisposableWrapper.Create(typeof(AcResultBuffer), intPtr, true) as AcResultBuffer;
                // Returns the converted result list, or null when the call produced no buffer.
                return LispExtention.ResultBufferToList(new Queue<TypedValue>(acResultBuffer.AsArray()));
            }

            return null;
        }

        /// <summary>
        /// Fills values with the symbol's converted contents and leaves it null when no buffer
        /// comes back.
        /// </summary>
        public void GetSymbol(string name, out List<object> values)
        {
            values = null;
            IntPtr intPtr = IntPtr.Zero;
            
            if (AutoCAD.AutoCADVersion <= 19.1)
                acedGetSym(name, out intPtr);
            else
            {
                if (AutoCAD.Is64bit)
                    acedGetSym2015x64(name, out intPtr);
                else
                    acedGetSym2015(name, out intPtr);
            }

            if (intPtr != IntPtr.Zero)
            {
                AcResultBuffer acResultBuffer = Autodesk.AutoCAD.Runtime
                    .DisposableWrapper.Create(typeof(AcResultBuffer), intPtr, true) as AcResultBuffer;
                values = LispExtention.ResultBufferToList(new Queue<TypedValue>(acResultBuffer.AsArray()));
            }
        }

        /// <summary>
        /// Returns the symbol's first value, or null when GetSymbol produced no list.
        /// </summary>
        public object GetSymbol(string name)
        {
            List<object> values = null;
            GetSymbol(name, out values);
            if (values != null)
                return values[0];
            else
                return null;
        }

        /// <summary>
        /// All values become one result buffer handed to acedPutSym; the returned status is not
        /// checked.
        /// </summary>
        public void PutSymbol(string name, object[] values)
        {
            ResultBuffer buffer = LispExtention.ObjectsToResultBuffer(values);
            
            if (AutoCAD.AutoCADVersion <= 19.1)
                acedPutSym(name, buffer.UnmanagedObject);
            else
            {
                
                if (AutoCAD.Is64bit)
                    acedPutSym2015x64(name, buffer.UnmanagedObject);
                else
                    acedPutSym2015(name, buffer.UnmanagedObject);
            }
        }

        /// <summary>
        /// Wraps a single value in a one-element array.
        /// </summary>
        public void PutSymbol(string name, object value)
        {
            PutSymbol(name, new object[] { value });
        }

        public List<object> GetLData(string dictionaryName, string key)
        {
            // Checking first that the LispLdataGet symbol is bound means a missing LISP helper
            // yields null instead of an invoke call.
            if (GetSymbol("LispLdataGet") != null)
            {
                List<object> values = null;
                values = EvaluateLispExpression("LispLdataGet", new object[] { dictionaryName, key });
                return values;
            }
            else
                return null;
        }

        public List<object> GetEntityLData(string hand, string key)
        {
            if (GetSymbol("LispLdataGet") != null)
            {
                List<object> values = null;

                // The handle is read as hexadecimal, so "1F" becomes 31; text that is not hex
                // makes Convert.ToInt64 throw FormatException.
                Int64 v = Convert.ToInt64(hand, 16);
                Autodesk.AutoCAD.DatabaseServices.Handle handle = new Autodesk.AutoCAD.DatabaseServices.Handle(v);
                // createIfNotFound is false, so no object id is created for a handle that has none
                // in the database.
                Autodesk.AutoCAD.DatabaseServices.ObjectId objectId = AutoCAD.Database.Refrence.GetObjectId(false, handle, 0);

                values = EvaluateLispExpression("LispLdataGet", new object[] { objectId, key });
                return values;
            }
            else
                return null;
        }

        /// <summary>
        /// Every item of data must be a List&lt;object&gt; whose first element is the key, or the
        /// cast throws. Keys compare case-insensitively through ToLower, the first match wins, and
        /// values gets that entry without its key. For data (("Layer" "0" "x")) and key "LAYER",
        /// values is ("0" "x"); with no match it stays null.
        /// </summary>
        public void Assoc(string key, List<object> data, out List<object> values)
        {
            values = null;

            var v = data.ToList()
                .Where(q => ((List<object>)q)[0].ToString().ToLower() == key.ToLower()).ToList();

            if (v.Count() > 0)
            {
                v = (List<object>)v[0];
                values = v.Skip(1).ToList();
            }
        }

        /// <summary>
        /// Returns only the first value after the key, or null when nothing matched; for the
        /// example above that is "0".
        /// </summary>
        public object Assoc(string key, List<object> data)
        {
            List<object> vs = null;
            Assoc(key, data, out vs);
            if (vs != null) return vs[0];
            return null;
        }

        /// <summary>
        /// Depends on a LISP function LispCommand being defined; a null result from it gives an
        /// empty array.
        /// </summary>
        public object[] Command(string command, string arguments)
        {
            // The command name and the whole argument string go to LispCommand as two separate
            // arguments.
            List<object> data = EvaluateLispExpression("LispCommand", new object[] { command, arguments });
            return data == null ? new object[0] : data.ToArray();
        }

        /// <summary>
        /// Builds the argument text for the insert command, e.g. point (1,2,0) and scales 1 give
        /// "\"file\" (list 1 2 0) 1 1 1". Numbers use the invariant culture, so the decimal
        /// separator is always a point.
        /// </summary>
        public void InsertBlock(string filename, Point point, double scaleX, double scaleY, double scaleZ, string attributes)
        {
            // A non-empty attribute string gets a leading space so it stays apart from the Z
            // scale; an empty one leaves the text ending at the Z scale.
            if(attributes != string.Empty)
                attributes = " " + attributes;

            Command("_.insert",
                "\"" + filename + "\" " +
                "(list " + point.X.ToString(CultureInfo.InvariantCulture) + " " + point.Y.ToString(CultureInfo.InvariantCulture) + " " + point.Z.ToString(CultureInfo.InvariantCulture) + ") " +
                scaleX.ToString(CultureInfo.InvariantCulture) + " " +
                scaleY.ToString(CultureInfo.InvariantCulture) + " " +
                scaleZ.ToString(CultureInfo.InvariantCulture) +
                attributes);
        }

        public void InsertBlock(string filename, Point point, double scaleX, double scaleY, double scaleZ)
        {
            InsertBlock(filename, point, scaleX, scaleY, scaleZ, string.Empty);
        }

        /// <summary>
        /// Passes fromTo and an empty string to saze_dist and returns the string form of the first
        /// result.
        /// </summary>
        internal string Distance(string fromTo)
        {
            List<object> objects = EvaluateLispExpression("saze_dist", new object[] { fromTo, "" });
            return objects[0].ToString();
        }
    }
}
