/*
 * Converts .NET values into AutoCAD ResultBuffer and TypedValue entries that can be handed back to
 * AutoLISP, and reads such buffers back into nested object lists. ObjToRes and
 * ObjectsToResultBuffer walk a value recursively. They pick a type code from the runtime type name
 * and append every nested collection to one shared buffer, between an opening 5016 entry and a
 * closing 5017 entry. The overloads that take a prompt wrap the conversion in an editor progress
 * bar, which each closed collection advances. ResultBufferToList undoes the bracketing by
 * recursive descent over a shared queue, and Assoc looks up keyed sublists in the lists it
 * produces.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using NorreLia.Data;
using NorreLia.UserInterface;
using System;
using Exception = System.Exception;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
    public static class LispExtention
    {
        /// <summary>
        /// Maps CLR types to the same type codes that ObjToRes writes for them; for bool it holds
        /// only the code used for true.
        /// </summary>
        static readonly Dictionary<Type, int> ObjectsToResultBuffers;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LispExtention()
        {
            ObjectsToResultBuffers = new Dictionary<Type, int>();
            ObjectsToResultBuffers.Add(typeof(ObjectId), 5006);
            ObjectsToResultBuffers.Add(typeof(bool), 5021);
            ObjectsToResultBuffers.Add(typeof(int), 5010);
            ObjectsToResultBuffers.Add(typeof(short), 5003);
            ObjectsToResultBuffers.Add(typeof(double), 5001);
            ObjectsToResultBuffers.Add(typeof(string), 5005);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ObjToRes(this object source)
        {
            ResultBuffer myResbuf = new ResultBuffer();
            // The new buffer is passed by reference through the recursion, so every nested
            // collection appends to this one buffer; a scalar source returns a single TypedValue
            // instead of the buffer.
            return ObjToRes(source, ref myResbuf);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object ObjToRes(this object source, string prompt)
        {
            // Switches on the short type name, so a List of any element type reports "List`1". The
            // cast below reads it through the non-generic IList.
            switch (source.GetType().Name)
            {
                case "List`1":
                    // A progress bar starts only when the collection has more than 30 items;
                    // smaller inputs convert without one, although ProgressBarStop below still
                    // runs.
                    if ((source as System.Collections.IList).Count > 30) Application.AutoCAD.Document.Editor.ProgressBarStart(prompt, (source as System.Collections.IList).Count);
                    break;
                case "ArrayList":
                    if (source.Get<object[]>().Length > 30) Application.AutoCAD.Document.Editor.ProgressBarStart(prompt, source.Get<object[]>().Length);
                    break;
                case "Object[]":
                    if ((source as object[]).Length > 30) Application.AutoCAD.Document.Editor.ProgressBarStart(prompt, (source as object[]).Length);
                    break;
                case "Values":
                    if ((source as Values).Count > 30) Application.AutoCAD.Document.Editor.ProgressBarStart(prompt, (source as Values).Count);
                    break;
            }
            var result = source.ObjToRes();
            Application.AutoCAD.Document.Editor.ProgressBarStop();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object ObjToRes(this object source, ref ResultBuffer myResbuf)
        {
            // A null source becomes a single 5019 entry, the same code written for DBNull and for
            // false.
            if (source != null)
            {
                switch (source.GetType().Name)
                {
                    case "ObjectId":
                        return new TypedValue(5006, source);
                    case "DBNull":
                        return new TypedValue(5019, source);
                    case "Boolean":
                        // Only true is written with 5021; false shares 5019 with null and DBNull.
                        if ((bool)source) return new TypedValue(5021, source);
                        else return new TypedValue(5019, source);
                    // Byte is accepted here and stored under 5003, but ObjectsToResultBuffer has
                    // no Byte case and throws for it.
                    case "Byte":
                    case "Short":
                    case "Int16":
                        return new TypedValue(5003, source);
                    case "Int32":
                        return new TypedValue(5010, source);
                    case "Single":
                    case "Decimal":
                    case "Double":
                        return new TypedValue(5001, source);
                    case "String":
                        return new TypedValue(5005, source);
                    case "List`1":
                        // The whole list is bracketed by a 5016 and a 5017 entry in the shared
                        // buffer, and null elements are dropped before conversion.
                        myResbuf.Add(new TypedValue(5016, 1));
                        foreach (var obj in (source as System.Collections.IEnumerable).Cast<object>().Where(e => e != null).ToArray())
                        {
                            var converted = ObjToRes(obj, ref myResbuf);
                            // A nested collection appends itself to myResbuf and returns that same
                            // buffer, so this name check keeps the buffer from being added into
                            // itself; only scalar TypedValues are appended here. Example:
                            // List<object>{1, "a", null} yields 5016, 5010:1, 5005:"a", 5017.
                            if (converted.GetType().Name != "ResultBuffer")
                                myResbuf.Add(converted);
                        }
                        myResbuf.Add(new TypedValue(5017, 1));
                        // The bar advances once per collection closed, not once per element, so
                        // each nested collection counts as one step.
                        Application.AutoCAD.Document.Editor.ProgressBarIncrease();
                        return myResbuf;
                    case "ArrayList":
                        myResbuf.Add(new TypedValue(5016, 1));
                        // Same bracketing as the List case, with the elements read through
                        // Get<object[]>.
                        foreach (var obj in source.Get<object[]>().Where(e => e != null).ToArray())
                        {
                            var converted = ObjToRes(obj, ref myResbuf);
                            if (converted.GetType().Name != "ResultBuffer")
                                myResbuf.Add(converted);
                        }
                        myResbuf.Add(new TypedValue(5017, 1));
                        Application.AutoCAD.Document.Editor.ProgressBarIncrease();
                        return myResbuf;
                    case "String[]":
                    case "Double[]":
                    case "Int[]":
                    case "Int16[]":
                    case "ObjectId[]":
                    case "DBNull[]":
                    case "Boolean[]":
                    case "Short[]":
                    case "Byte[]":
                    case "Int32[]":
                    case "Single[]":
                    case "Decimal[]":
                    case "Object[]":
                        myResbuf.Add(new TypedValue(5016, 1));
                        // All of these array names are read as a sequence of boxed elements, so
                        // value-type arrays such as double[] are handled too.
                        foreach (var obj in (source as System.Collections.IEnumerable).Cast<object>().Where(e => e != null).ToArray())
                        {
                            var converted = ObjToRes(obj, ref myResbuf);
                            if (converted.GetType().Name != "ResultBuffer")
                                myResbuf.Add(converted);
                        }
                        myResbuf.Add(new TypedValue(5017, 1));
                        Application.AutoCAD.Document.Editor.ProgressBarIncrease();
                        return myResbuf;
                    case "Values":
                        myResbuf.Add(new TypedValue(5016, 1));
                        // Values is enumerated directly; nulls are dropped, and each element is
                        // converted and appended just as list elements are.
                        foreach (var obj in (source as Values).Where(e => e != null).ToArray())
                        {
                            var converted = ObjToRes(obj, ref myResbuf);
                            if (converted.GetType().Name != "ResultBuffer")
                                myResbuf.Add(converted);
                        }
                        myResbuf.Add(new TypedValue(5017, 1));
                        Application.AutoCAD.Document.Editor.ProgressBarIncrease();
                        return myResbuf;
                    default:
                        // Any other runtime type stops the conversion with an exception, and
                        // entries already appended stay in the buffer.
                        throw new Exception("Invalid data type " + source.GetType().Name + " ObjToRes ");
                }
            }
            return new TypedValue(5019, source);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ResultBuffer ObjectsToResultBuffer(this object[] source)
        {
            // Top-level elements are appended flat, with no enclosing 5016/5017 pair, whereas
            // ObjToRes brackets the outer collection too. Example: {1, new object[]{2.0}} gives
            // 5010:1, 5016, 5001:2.0, 5017.
            return source.ObjectsToResultBuffer(new ResultBuffer());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ResultBuffer ObjectsToResultBuffer(this object[] source, string prompt)
        {
            // Unlike the ObjToRes prompt overload, this always starts the bar, using the top-level
            // length as its total, even though the bar advances only per nested collection.
            Application.AutoCAD.Document.Editor.ProgressBarStart(prompt, source.Length);
            var result = source.ObjectsToResultBuffer();
            Application.AutoCAD.Document.Editor.ProgressBarStop();
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ResultBuffer ObjectsToResultBuffer(this object[] source, ResultBuffer myResbuf)
        {
            // Nulls are skipped at every level, including inside nested lists, because each
            // recursive call filters its own array.
            foreach (var obj in source.Where(e => e != null).ToArray())
            {
                switch (obj.GetType().Name)
                {
                    case "ObjectId":
                        myResbuf.Add(new TypedValue(5006, obj));
                        break;
                    case "DBNull":
                        myResbuf.Add(new TypedValue(5019, obj));
                        break;
                    case "Boolean":
                        if ((bool)obj) myResbuf.Add(new TypedValue(5021, obj));
                        else myResbuf.Add(new TypedValue(5019, obj));
                        break;
                    case "Short":
                    case "Int16":
                        myResbuf.Add(new TypedValue(5003, obj));
                        break;
                    case "Int32":
                        myResbuf.Add(new TypedValue(5010, obj));
                        break;
                    case "Single":
                    case "Decimal":
                    case "Double":
                        myResbuf.Add(new TypedValue(5001, obj));
                        break;
                    case "String":
                        myResbuf.Add(new TypedValue(5005, obj));
                        break;
                    case "List`1":
                        myResbuf.Add(new TypedValue(5016, 1));
                        // The list's elements are copied into an array, and the recursive call
                        // appends them to the same buffer between this case's brackets.
                        var data = (obj as System.Collections.IEnumerable).Cast<object>().ToArray();
                        data.ObjectsToResultBuffer(myResbuf);
                        myResbuf.Add(new TypedValue(5017, 1));
                        Application.AutoCAD.Document.Editor.ProgressBarIncrease();
                        break;
                    case "ArrayList":
                        var objs = obj.Get<object[]>();
                        myResbuf.Add(new TypedValue(5016, 1));
                        objs.ObjectsToResultBuffer(myResbuf);
                        myResbuf.Add(new TypedValue(5017, 1));
                        Application.AutoCAD.Document.Editor.ProgressBarIncrease();
                        break;
                    case "Object[]":
                        var objectArray = obj as object[];
                        myResbuf.Add(new TypedValue(5016, 1));
                        objectArray.ObjectsToResultBuffer(myResbuf);
                        myResbuf.Add(new TypedValue(5017, 1));
                        Application.AutoCAD.Document.Editor.ProgressBarIncrease();
                        break;
                    default:
                        // Unsupported types, Byte among them, stop the conversion with an
                        // exception after the earlier elements have already been appended.
                        throw new Exception("خطا در نوع داده " + obj.GetType().Name + "به کد در ObjectsToResultBuffer ");
                }
            }
            return myResbuf;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ResultBuffer ObjectsToResultBufferDXFCode(this object[] source)
        {
            // Writes DXF group codes instead of LISP type codes: 70 for Int16, 90 for Int32, 40
            // for floating values and 1 for strings. The result is flat with no nesting, and any
            // other type, including bool, ObjectId and collections, throws.
            return source.ObjectsToResultBufferDXFCode(new ResultBuffer());
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ResultBuffer ObjectsToResultBufferDXFCode(this object[] source, ResultBuffer myResbuf)
        {
            foreach (var obj in source.Where(e => e != null).ToArray())
            {
                switch (obj.GetType().Name)
                {
                    case "Short":
                    case "Int16":
                        myResbuf.Add(new TypedValue(70, obj));
                        break;
                    case "Int32":
                        myResbuf.Add(new TypedValue(90, obj));
                        break;
                    case "Single":
                    case "Decimal":
                    case "Double":
                        myResbuf.Add(new TypedValue(40, obj));
                        break;
                    case "String":
                        myResbuf.Add(new TypedValue(1, obj));
                        break;
                    default:
                        throw new Exception("Invalid data type " + obj.GetType().Name + " ObjectsToResultBuffer ");
                }
            }
            return myResbuf;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object[] ResultBufferToArray(this ResultBuffer source)
        {
            // The buffer is copied into a queue so that the recursive ResultBufferToList consumes
            // entries from one shared position across all nesting levels.
            var array = source.GetEnumerator().ToArray<TypedValue>();
            var lstq = new Queue<TypedValue>(array);
            return lstq.ResultBufferToList().ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<object> ResultBufferToList(this ResultBuffer source)
        {
            return new Queue<TypedValue>(source.AsArray()).ResultBufferToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<object> ResultBufferToList(this Queue<TypedValue> source)
        {
            var lst = new List<object>();
            // A 5016 entry recurses on the same queue, and the nested call consumes entries up to
            // its closer, so this loop resumes after the finished sublist. Example: 5016, 5010:1,
            // 5016, 5005:"a", 5017, 5017 returns [[1, ["a"]]].
            while (source.Count > 0)
            {
                var typedValue = source.Dequeue();
                switch (typedValue.TypeCode)
                {
                    case 5016: lst.Add(ResultBufferToList(source)); break;
                    // 5018 closes a level exactly as 5017 does; a closer at the top level ends the
                    // read early and leaves any later entries in the queue.
                    case 5017: case 5018: return lst;
                    case 5002:
                        {
                            var data = (Point2d)typedValue.Value;
                            // Points are flattened into double arrays, {X, Y} or {X, Y, Z},
                            // instead of being kept as Point2d or Point3d.
                            lst.Add(new double[] { data.X, data.Y });
                            break;
                        }
                    case 5009:
                        {
                            var data = (Point3d)typedValue.Value;
                            lst.Add(new double[] { data.X, data.Y, data.Z });
                            break;
                        }
                    default: lst.Add(typedValue.Value); break;
                }
            }
            return lst;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Assoc(this List<object> source, string key, out List<object> values)
        {
            values = null;
            // Compares each sublist's first element as a string, ignoring case, and casts every
            // item of source to List<object>. Example: [["Name","A"],["Size",3]] with key "size"
            // gives values [3].
            var q = source.ToList().Where(item => (item as List<object>)[0].ToString().ToLower() == key.ToLower()).ToList();
            if (q.Count() > 0)
            {
                // Only the first matching sublist is used and later ones with the same key are
                // ignored; values stays null when nothing matches.
                q = q[0] as List<object>;
                values = q.Skip(1).ToList();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object Assoc(this List<object> source, string key)
        {
            List<object> values = null;
            source.Assoc(key, out values);
            // Returns only the first value after the key, so the pair ["Size", 3] gives 3; a
            // missing key gives null.
            if (values != null) return values[0];
            return null;
        }
    }
}
