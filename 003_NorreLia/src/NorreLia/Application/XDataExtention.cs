/*
 * Reads and writes AutoCAD extended data on the database object behind an XData wrapper. Set
 * appends a group headed by a registered application name and followed by the converted values.
 * ToDictionary and getXDataForApplication read the flat TypedValue list back, split it into groups
 * at each application-name entry and turn each value into a .NET object. Keys pass through
 * ToSPIDKey when written and ToSAZEKey when read; these swap prefixes only when the running
 * product is SPIDER.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application
{
   public static class XDataExtention
   {
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static object ToXDataObject(this TypedValue typedValue, Database database)
      {
         object item = null;
         var value = typedValue.Value;
         // The type code picks the conversion. Codes without a case yield null, which still takes
         // a slot, so later values keep their positions.
         var key = (DxfCode)typedValue.TypeCode;
         switch (key)
         {
            case DxfCode.Text:
               item = value.ToString();
               break;
            case DxfCode.Int32:
               item = value.To<int>();
               break;
            // 16-bit values are widened to int, so ToXDataValue writes them back as Int32.
            case DxfCode.Int16:
               item = value.To<int>();
               break;
            case DxfCode.Real:
               item = value.To<double>();
               break;
            case DxfCode.Handle:
               item = Handle.From(value.ToString(), database);
               break;
            case DxfCode.XCoordinate:
               // A point value is converted from the AutoCAD Point3d.
               item = ((Autodesk.AutoCAD.Geometry.Point3d)typedValue.Value).ToPoint();
               break;
            default:
               item = null;
               break;
         }
         return item;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static TypedValue ToXDataValue(this object item)
      {
         TypedValue tValue;
         // The comparisons are on exact types, so subclasses and any type without a branch, such
         // as strings, are written as text through ToString.
         if (item.GetType() == typeof(int))
            tValue = new TypedValue((int)DxfCode.Int32, (int)item);
         else if (item.GetType() == typeof(double))
            tValue = new TypedValue((int)DxfCode.Real, (double)item);
         else if (item.GetType() == typeof(Handle))
         {
            var handle = (item as Handle).Refrence;
            tValue = new TypedValue((int)DxfCode.Handle, handle);
         }
         else
            tValue = new TypedValue((int)DxfCode.Text, item.ToString());
         return tValue;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static void Set(this XData source, string key, object value)
      {
         // The key is converted before registration, so the registered name and the stored group
         // name match.
         key = key.ToSPIDKey();
         var wdbObj = source.DBObject;
         var dbObj = wdbObj.Refrence;
         // Falls back to the active AutoCAD document when the wrapper has none.
         var Document = wdbObj.Document ?? AutoCAD.Document;
         var db = Document.Database;
         var groupDic = db.RegApps;
         // The application name is registered because AutoCAD rejects XData whose group name is
         // missing from the RegApp table.
         groupDic[key] = new RegApp();
         // Existing XData is kept and the new group is appended after it, so groups of other
         // applications stay in place.
         var array = dbObj.XData != null ? dbObj.XData.AsArray() : new TypedValue[0];
         var buffer = new ResultBuffer(array);
         var tValue = new TypedValue((int)DxfCode.ExtendedDataRegAppName, key);
         buffer.Add(tValue);
         // A string is not an IEnumerable<object>, so it is stored as one value. An int[] is not
         // one either, but the Array branch catches it and stores it element by element.
         var values = value as IEnumerable<object> ?? (value as Array)?.Cast<object>() ?? new object[] { value };
         foreach (var Value in values)
         {
            tValue = Value.ToXDataValue();
            buffer.Add(tValue);
         }
         dbObj.XData = buffer;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static Dictionary<string, object[]> ToDictionary(this XData source)
      {
         var dict = new Dictionary<string, object[]>();
         var wdbObj = source.DBObject;
         var db = wdbObj.Database;
         var dbObj = wdbObj.Refrence;
         if (dbObj.XData != null)
         {
            var array = dbObj.XData.AsArray();
            dict = array.ToDictionary(db);
         }
         return dict;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static Dictionary<string, object[]> ToDictionary(this TypedValue[] source, Database database)
      {
         var dict = new Dictionary<string, object[]>();
         var regAppName = string.Empty;
         var listObj = new List<object>();
         foreach (var item in source)
         {
            // Each application-name entry closes the group collected so far and starts a new one.
            if (item.TypeCode == ((int)DxfCode.ExtendedDataRegAppName))
            {
               if (regAppName != string.Empty)
               {
                  dict.Add(regAppName.ToSAZEKey(), listObj.ToArray());
                  listObj.Clear();
               }
               regAppName = item.Value.ToString();
            }
            else
            {
               var obj = item.ToXDataObject(database);
               listObj.Add(obj);
            }
         }
         // A trailing group is added only if it has values, whereas a group closed by a following
         // name is added even when empty.
         if (regAppName != string.Empty && listObj.Count > 0)
         {
            dict.Add(regAppName.ToSAZEKey(), listObj.ToArray());
            listObj.Clear();
         }
         return dict;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static object getXDataForApplication(this XData source, string key)
      {
         object item = null;
         var wdbObj = source.DBObject;
         var database = wdbObj.Database;
         var dbObj = wdbObj.Refrence;
         var resultBuffer = dbObj.GetXDataForApplication(key.ToSPIDKey());
         if (resultBuffer != null)
         {
            var typedValue = resultBuffer.AsArray();
            var dict = typedValue.ToDictionary(database);
            var values = dict[key];
            // A single value is returned unwrapped, otherwise the whole array; the result stays
            // null when the object has no XData for the key.
            item = values != null && values.Length == 1 ? values[0] : values;
         }
         return item;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static string ToSPIDKey(this string key)
      {
         // Example: when the product is SPIDER, "SAZE_ROOM" becomes "SPID_ROOM" because its
         // five-character prefix is replaced. For other products the key is returned as given.
         if (Valdanex.ProductName == Products.SPIDER)
         {
            if (key.StartsWith("VALDANEX", StringComparison.CurrentCultureIgnoreCase))
               key = "SPIDER_" + key.Substring(7);
            else if (key.StartsWith("SAZE", StringComparison.CurrentCultureIgnoreCase))
               key = "SPID_" + key.Substring(5);
         }
         return key;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static string[] ToSPIDKey(this string[] key)
      {
         if (Valdanex.ProductName == Products.SPIDER)
            for (int i = 0; i < key.Length; i++)
            {
               // The array is converted in place and the same array is returned.
               key[i] = key[i].ToSPIDKey();
            }
         return key;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static string ToSAZEKey(this string key)
      {
         if (Valdanex.ProductName == Products.SPIDER)
         {
            // SPIDER is tested before SPID because SPID is also a prefix of SPIDER. For SAZE keys
            // this makes the method the inverse of ToSPIDKey, e.g. "SPID_ROOM" goes back to
            // "SAZE_ROOM".
            if (key.StartsWith("SPIDER", StringComparison.CurrentCultureIgnoreCase))
               key = "VALDANEX_" + key.Substring(7);
            else if (key.StartsWith("SPID", StringComparison.CurrentCultureIgnoreCase))
               key = "SAZE_" + key.Substring(5);
         }
         return key;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      internal static string[] ToSAZEKey(this string[] key)
      {
         if (Valdanex.ProductName == Products.SPIDER)
            for (int i = 0; i < key.Length; i++)
            {
               key[i] = key[i].ToSAZEKey();
            }
         return key;
      }
   }
}
