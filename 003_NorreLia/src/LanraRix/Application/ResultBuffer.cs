/*
 * Wraps the host's result buffer, an ordered list of typed values, and converts between it and
 * plain .NET values. Values go in through Add, which first turns any object into a TypedValue.
 * They come out either as wrapped TypedValues or as a dictionary grouped by registered application
 * name, the entry code used to separate extended data.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Lanrarix.Application.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanrarix.Application
{
    public class ResultBuffer : WObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ResultBuffer()
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ResultBuffer(params object[] values)
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.ResultBuffer();
            // Appends each argument through Add(object) in turn, so the buffer keeps the order of
            // the arguments.
            values.ToList().ForEach(e => Add(e));
        }

        internal new Autodesk.AutoCAD.DatabaseServices.ResultBuffer Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.ResultBuffer;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add(TypedValue value)
        {
            Refrence.Add(value.Refrence);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Add(object value)
        {
            var e = TypedValue.ToTypedValue(value);
            Add(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TypedValue[] ToArray()
        {
            var nativeValues = Refrence.AsArray();
            var values = nativeValues.Select(e => e.ToXObject<TypedValue>()).ToArray();
            return values;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Dictionary<string, object> ToDictionary()
        {
            // Each application-name entry starts a new group, and every other entry goes into the
            // current group. A group with one value is stored as that value; otherwise it is
            // stored as an object array. For example, name A, the string x, name B, 1.5 and 3 give
            // A mapped to x and B mapped to an array holding 1.5 and 3. Values before the first
            // name stay in the buffer and join the first name's group. A repeated name makes Add
            // throw, and a final name with no values is left out.
            var dictionary = new Dictionary<string, object>();
            var typedValues = ToArray();
            var name = string.Empty;
            var buffer = new List<object>();
            foreach (var item in typedValues)
            {
                if (item.TypeCode == (int)DxfCode.ExtendedDataRegAppName)
                {
                    if (name != string.Empty)
                    {
                        // A name followed directly by another name reaches this line with an empty
                        // buffer and is stored with an empty array.
                        dictionary.Add(name, buffer.Count == 1 ? buffer[0] : buffer.ToArray());
                        buffer.Clear();
                    }
                    name = item.Value.ToString();
                }
                else
                {
                    var value = item.ToObject();
                    buffer.Add(value);
                }
            }
            if (name != string.Empty && buffer.Count > 0)
            {
                dictionary.Add(name, buffer.Count == 1 ? buffer[0] : buffer.ToArray());
                buffer.Clear();
            }
            return dictionary;
        }
    }
}
