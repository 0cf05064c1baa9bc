/*
 * Reads and writes AutoCAD extended data (xdata) on the native object behind an XData wrapper's
 * entity. WriteXData registers an application name and appends a new group after any xdata the
 * object already has. That group is the app-name marker followed by each value, converted by
 * ToTypedValue. ToDictionary and ReadXDataValues go the other way: they pass the raw TypedValue
 * array to ParseXData, which splits it into groups keyed by app name and turns each entry back
 * into a .NET value through ToObject.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
	public static class XDataExtention
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ToObject(this TypedValue value, object database)
		{
			// Handles are resolved through the given database, and any type code not listed below,
			// such as a 1010 point, yields null.
			switch ((DxfCode)value.TypeCode)
			{
			case DxfCode.ExtendedDataAsciiString:
				return value.Value.ToString();
			case DxfCode.ExtendedDataHandle:
				return Handle.FindByName(value.Value.ToString(), database);
			case DxfCode.ExtendedDataWorldXDir:
				return CadObjectExtensions.WrapperExtensions.ToPoint((Point3d)value.Value);
			case DxfCode.ExtendedDataReal:
				return NorreLia.Data.Extension.To<double>(value.Value);
			case DxfCode.ExtendedDataInteger16:
			case DxfCode.ExtendedDataInteger32:
				return NorreLia.Data.Extension.To<int>(value.Value);
			default:
				return null;
			}
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TypedValue ToTypedValue(this object value)
		{
			// Types are matched exactly, so a boxed long, short or float is not caught here and is
			// stored as its ToString text; a null value throws at GetType.
			if (value.GetType() == typeof(int))
			{
				return new TypedValue((int)DxfCode.ExtendedDataInteger32, (int)value);
			}
			if (value.GetType() == typeof(double))
			{
				return new TypedValue((int)DxfCode.ExtendedDataReal, (double)value);
			}
			if (value.GetType() == typeof(Handle))
			{
				return new TypedValue((int)DxfCode.ExtendedDataHandle, ((Handle)value).GetNativeHandle());
			}
			return new TypedValue((int)DxfCode.ExtendedDataAsciiString, value.ToString());
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteXData(this object xData, object appName, object values)
		{
			DBObject dBObject = ((XData)xData).entity;
			Autodesk.AutoCAD.DatabaseServices.DBObject refrence = dBObject.Refrence;
			Document document = dBObject.Document;
			// When the wrapped entity reports no document, the active document is used, and the
			// app name is registered in that document's database.
			if (document == null)
			{
				document = AutoCAD.Document;
			}
			Database database = document.Database;
			// AutoCAD rejects xdata whose app name is not registered, so this must run before the
			// assignment at the end.
			database.RegApps().SetRecord((string)appName, new Records.RegAppRecord());
			// Existing xdata is kept, and the new group is appended after it.
			TypedValue[] items = refrence.XData != null ? refrence.XData.AsArray() : new TypedValue[0];
			ResultBuffer resultBuffer = new ResultBuffer(items);
			TypedValue item = new TypedValue((int)DxfCode.ExtendedDataRegAppName, appName);
			resultBuffer.Add(item);
			// A List<string> passes as IEnumerable<object>. An int[] does not, so it is cast
			// element by element. A string matches neither and is written as one value.
			IEnumerable<object> enumerable = values as IEnumerable<object> ?? (values is System.Array array ? System.Linq.Enumerable.Cast<object>(array) : new object[] { values });
			foreach (object value in enumerable)
			{
				resultBuffer.Add(value.ToTypedValue());
			}
			refrence.XData = resultBuffer;
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Dictionary<string, object[]> ToDictionary(this XData source)
		{
			Dictionary<string, object[]> result = new Dictionary<string, object[]>();
			DBObject dbObject = source.entity;
			Database database = dbObject.Database;
			Autodesk.AutoCAD.DatabaseServices.DBObject refrence = dbObject.Refrence;
			// An object without xdata yields an empty dictionary.
			if (refrence.XData != null)
			{
				TypedValue[] items = refrence.XData.AsArray();
				result = items.ParseXData(database);
			}
			return result;
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Dictionary<string, object[]> ParseXData(this object values, object database)
		{
			Dictionary<string, object[]> dictionary = new Dictionary<string, object[]>();
			string text = string.Empty;
			List<object> list = new List<object>();
			TypedValue[] array = (TypedValue[])values;
			// Each 1001 app-name entry closes the previous group and stores it under the previous
			// name; a repeated app name makes Dictionary.Add throw.
			for (int i = 0; i < array.Length; i++)
			{
				TypedValue typedValue = array[i];
				if (typedValue.TypeCode != (short)DxfCode.ExtendedDataRegAppName)
				{
					object value = typedValue.ToObject(database);
					list.Add(value);
					continue;
				}
				if (text != string.Empty)
				{
					dictionary.Add(text, list.ToArray());
					list.Clear();
				}
				text = typedValue.Value.ToString();
			}
			// The last group is stored only if it has values: [1001 A, 1000 x, 1001 B] yields {A:
			// [x]} with B absent, while earlier groups with no values are kept as empty arrays.
			if (text != string.Empty && list.Count > 0)
			{
				dictionary.Add(text, list.ToArray());
				list.Clear();
			}
			return dictionary;
		}
		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadXDataValues(this object xData, object appName)
		{
			object result = null;
			DBObject dbObject = ((XData)xData).entity;
			Database database = dbObject.Database;
			ResultBuffer resultBuffer = dbObject.Refrence.GetXDataForApplication((string)appName);
			if (resultBuffer != null)
			{
				Dictionary<string, object[]> dictionary = resultBuffer.AsArray().ParseXData(database);
				object[] array;
				dictionary.TryGetValue((string)appName, out array);
				// A single value is returned unwrapped and several as the array; if the app's
				// group holds no values, array stays null and so does the result.
				if (array != null && array.Length == 1)
				{
					result = array[0];
				}
				else
				{
					result = array;
				}
			}
			return result;
		}
	}
}
