/*
 * Converts data between AutoCAD TypedValue and ResultBuffer form and plain C# objects for exchange
 * with Lisp. Flat TypedValue arrays map through DXF codes 40, 1, 290 and 90 in one direction, and
 * through the runtime type name in the other. Nested data goes through a ResultBuffer.
 * AppendToResultBuffer recurses into lists and arrays and brackets each one with codes 5016 and
 * 5017. ResultBufferToList consumes a shared queue recursively and returns at each end marker. The
 * prompt overload wraps the conversion in an editor progress bar, which every nested list
 * advances, and Assoc looks up a key among a list of sublists.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Application
{
    /// <summary>
    /// Lisp 和 C# 之间的类型转换扩展方法。
    /// </summary>
    public static class LispExtention
    {
        /// <summary>
        /// 将 TypedValue 数组转换为 C# 中的 Object 数组。
        /// </summary>
        /// <param name="typedValues">DXF编码类型的值。</param>
        /// <returns>转换后的对象数组。</returns>
        public static object[] TypedValueToObjects(this TypedValue[] typedValues)
        {
            // The capacity matches the input, since each TypedValue yields exactly one object or
            // the method throws.
            List<object> result = new List<object>(typedValues.Length);
            foreach (var prop in typedValues)
            {
                // Each accepted code maps to one fixed C# type. For example, code 40 holding 2.5
                // becomes the double 2.5.
                switch (prop.TypeCode)
                {
                    // 转为原有的类型
                    case 40:
                        result.Add(Convert.ToDouble(prop.Value));
                        break;
                    case 1:
                        result.Add(Convert.ToString(prop.Value));
                        break;
                    case 290: // bool
                        result.Add(Convert.ToBoolean(prop.Value));
                        break;
                    case 90: // 整数
                        result.Add(Convert.ToInt32(prop.Value));
                        break;
                    default:
                        // Any other code, such as 70, aborts the whole conversion, so no partial
                        // array is returned.
                        throw new Exception("Invalid type:" + prop.TypeCode.ToString() + " in the parameter of typedValues");
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// 通过类型匹配的方式，来强制转换对象。
        /// </summary>
        /// <param name="objects">对象数组。</param>
        /// <returns>TypedValue 数据集的数组。</returns>
        public static TypedValue[] ObjectsToTypedValue(this object[] objects)
        {
            List<TypedValue> result = new List<TypedValue>(objects.Length);
            foreach (var obj in objects)
            {
                // The match is on the short runtime type name, so a boxed 5 gives "Int32" and is
                // stored under DxfCode.Int32.
                var key = obj.GetType().Name;

                // 根据对象的类型，确定tp的类型。
                if (key == "Int32")
                    result.Add(new TypedValue((int)DxfCode.Int32, obj));
                else if (key == "Double")
                    result.Add(new TypedValue((int)DxfCode.Real, obj));
                else if (key == "Boolean")
                    result.Add(new TypedValue((int)DxfCode.Bool, obj));
                else if (key == "String")
                    result.Add(new TypedValue((int)DxfCode.Text, obj));
                else if (key == "uint")
                    result.Add(new TypedValue((int)DxfCode.Text, obj));
                else
                    throw new Exception("Invalid type:" + obj.GetType().Name + " in the parameter of objects");
            }

            return result.ToArray();
        }

        /// <summary>
        /// 将 object 数组转换为结果集对象。
        /// </summary>
        /// <param name="objects">转换之前的对象集。</param>
        /// <returns>转换之后的对象集，如传参。</returns>
        public static ResultBuffer ListToResultBuffer(this IEnumerable<object> objects)
        {
            // Materializes the sequence and delegates without starting a progress bar.
            return ObjectsToResultBuffer(objects.ToArray());
        }

        /// <summary>
        /// 将结果集队列转换为泛型集合，嵌套的列表转换为子集合。
        /// </summary>
        public static List<object> ResultBufferToList(this Queue<TypedValue> source)
        {
            // 将结果集转换为泛型集合返回。
            List<object> result = new List<object>();
            // The queue is shared with the recursive calls. A nested call dequeues up to its end
            // marker, so the outer loop resumes after the sublist. Tracing 5016, 5005 "a", 5016,
            // 5010 1, 5017, 5017 gives [["a",[1]]].
            while (source.Count > 0)
            {
                var code = source.Dequeue();

                switch (code.TypeCode)
                {
                    case 5016:
                        result.Add(ResultBufferToList(source));
                        break;
                    // Both 5017 and 5018 close the current level. At top level, a stray end marker
                    // returns early and leaves the rest of the queue unread.
                    case 5017:
                    case 5018:
                        return result;
                    // 对于在lisp里的点，先统一转换为数组。
                    case 5002:
                        var pointVal1 = (Point2d)code.Value;
                        result.Add(new double[] { pointVal1.X, pointVal1.Y });
                        break;
                    case 5009:
                        var pointVal2 = (Point3d)code.Value;
                        result.Add(new double[] { pointVal2.X, pointVal2.Y, pointVal2.Z });
                        break;
                    default:
                        // Every other code keeps its boxed value unchanged.
                        result.Add(code.Value);
                        break;
                }

            }

            return result;
        }
        
        /// <summary>
        /// 将一个结果集对象转换为 object 数组。
        /// </summary>
        public static object[] ResultBufferToArray(this ResultBuffer source)
        {
            // The buffer's items are copied into a fresh queue that the recursive reader can
            // consume.
            var curReader = new Queue<TypedValue>(source.GetEnumerator().ToArray<TypedValue>());
            object[] result = ResultBufferToList(curReader).ToArray();
            return result;
        }

        /// <summary>
        /// 将 Array 数组转换为结果集。
        /// </summary>
        /// <param name="source">对象集。</param>
        public static ResultBuffer ObjectsToResultBuffer(this object[] source)
        {
            // A new buffer is filled in place, and the returned reference is that same instance.
            return (ResultBuffer)source.AppendToResultBuffer(new ResultBuffer());
        }

        private static ResultBuffer AppendToResultBuffer(this object items, object buffer)
        {
            // Null entries are dropped first and produce no TypedValue. The argument must be an
            // IEnumerable of objects, which an object array satisfies through array covariance.
            var source = ((IEnumerable<object>)items).Where(q => q != null).ToArray();
            ResultBuffer result = (ResultBuffer)buffer;

            for (int i = 0; i < source.Length; i++)
            {
                object item = source[i];
                // The code is chosen from the short type name. For example, 2.5 gets 5001, 3 gets
                // 5010 and "a" gets 5005.
                string type = item.GetType().Name;

                // The match is on the short runtime type name, so any generic List of any element
                // type matches "List`1". Its case then reads it as a sequence of boxed elements.
                switch (type)
                {
                    case "DxfProcedureTransaction":
                        result.Add(new TypedValue(5006, item));
                        break;
                    case "Object":
                        result.Add(new TypedValue(5019, item));
                        break;
                    case "DxfProcedureInt":
                    case "UInt32":
                        result.Add(new TypedValue(5003, item));
                        break;
                    case "DxfProcedureString":
                    case "Single":
                    case "Double":
                        result.Add(new TypedValue(5001, item));
                        break;
                    // 转为原有的类型
                    case "Int32":
                        result.Add(new TypedValue(5010, item));
                        break;
                    case "String":
                        result.Add(new TypedValue(5005, item));
                        break;
                    case "Boolean":
                        var o = (bool)item;
                        // True is written as 5021, while false shares 5019 with the plain Object
                        // case.
                        result.Add(new TypedValue(o == true ? 5021 : 5019, item));
                        break;
                    case "List`1":
                        // A list of any element type is bracketed by 5016 and 5017. Its elements
                        // are appended recursively into the same buffer, so the markers nest
                        // correctly.
                        result.Add(new TypedValue(5016, 1));
                        ((System.Collections.IEnumerable)item).Cast<object>().ToArray().AppendToResultBuffer(result);
                        result.Add(new TypedValue(5017, 1));
                        // Every nested list at any depth advances the progress bar, not just
                        // top-level items.
                        AutoCAD.Document.Editor.ProgressBarIncrease();
                        break;
                    // 高阶函数，即对象转换成对象数组再转换为结果集。
                    case "String[]":
                        // A string array is first turned into an object array through Get, so the
                        // recursion can accept it.
                        var converted = item.Get<object[]>();
                        result.Add(new TypedValue(5016, 1));
                        converted.AppendToResultBuffer(result);
                        result.Add(new TypedValue(5017, 1));
                        AutoCAD.Document.Editor.ProgressBarIncrease();
                        break;
                    case "Object[]":
                        var array = item as object[];
                        result.Add(new TypedValue(5016, 1));
                        array.AppendToResultBuffer(result);
                        result.Add(new TypedValue(5017, 1));
                        AutoCAD.Document.Editor.ProgressBarIncrease();
                        break;
                    default:
                        // Any unlisted type, for example a Point3d, aborts the whole buffer.
                        throw new Exception("Invalid type:" + item.GetType().Name + " in the parameter of objects");
                }
            }

            return result;
        }

        public static ResultBuffer ObjectsToResultBuffer(this object[] source, string prompt)
        {
            // The bar is sized by the top-level count, while increments come from nested lists, so
            // the two need not match.
            AutoCAD.Document.Editor.ProgressBarStart(prompt, source.Length);
            // 将 array 数组转换为 autodesk.resultbuffer 类型
            var result = source.ObjectsToResultBuffer();
            AutoCAD.Document.Editor.ProgressBarStop();

            return result;
        }

        public static List<object> ResultBufferToList(this ResultBuffer source)
        {
            // AsArray copies the buffer's items into the queue consumed by the recursive reader.
            return ResultBufferToList(new Queue<TypedValue>(source.AsArray()));
        }

        /// <summary>
        /// Assoc 函数
        /// </summary>
        /// <param name="source">函数源</param>
        /// <param name="key">关键词</param>
        /// <param name="values">找到的值</param>
        public static void Assoc(this List<object> source, string key, out List<object> values)
        {
            // The out value stays null when no sublist matches the key.
            values = null;
            // Every element must cast to a list of objects with a first item. The first items are
            // compared with the key case-insensitively by lowercasing both sides. For example,
            // [["Name","a","b"]] with key "name" matches.
            var result = source.ToList().Where(q => ((List<object>)q)[0].ToString().ToLower() == key.ToLower()).ToList();
            if (result.Count() > 0)
            {
                // Only the first matching sublist is used. In the example above, values becomes
                // ["a","b"].
                result = (List<object>)result[0];
                values = result.Skip(1).ToList();
            }
        }

        /// <summary>
        /// Assoc 函数
        /// </summary>
        /// <param name="source">函数源</param>
        /// <param name="key">关键词</param>
        /// <returns></returns>
        public static object Assoc(this List<object> source, string key)
        {
            List<object> temp = null;
            source.Assoc(key, out temp);
            // Returns the first value after the key, so a matching sublist must hold at least one
            // value beyond the key.
            if (temp != null) return temp[0];
            else return null;
        }

    }
}
