/*
 * Wraps an AutoCAD typed value, a DXF group code paired with a value, and converts between plain
 * objects and these pairs. ToTypedValue picks a code from the runtime type of the value. ToObject
 * turns a pair back into a string, int, double, bool or Handle according to its code.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Runtime.CompilerServices;

using Lanrarix.Geometry.Global;
using LanraRix.Data;
using NorreLia.Data;

namespace Lanrarix.Application
{
	public class TypedValue : XObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypedValue() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TypedValue(DxfCode code, object value)
		{
			int dxfCode = (int)code; Refrence = new global::Autodesk.AutoCAD.DatabaseServices.TypedValue(dxfCode, value);
		}

		/// <summary>
		/// Uses a direct cast rather than as, so a base reference of another type throws
		/// InvalidCastException instead of returning null.
		/// </summary>
		public new Autodesk.AutoCAD.DatabaseServices.TypedValue Refrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => (Autodesk.AutoCAD.DatabaseServices.TypedValue)base.Refrence;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Refrence = value;
		}

		public short TypeCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.TypeCode;
		}

		public object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TypedValue ToTypedValue(object value)
		{
			// The value must not be null, since GetType is called on it; any type other than
			// string, int, double or bool keeps DxfCode.Invalid.
			DxfCode code = DxfCode.Invalid;
			Type type = value.GetType();
			if (type == typeof(string)) { code = DxfCode.XRefPath; }
			else if (type == typeof(int)) { code = DxfCode.Int32; }
			else if (type == typeof(double)) { code = DxfCode.TxtSize; }
			else if (type == typeof(bool)) { code = DxfCode.Bool; }
			TypedValue result = new TypedValue(code, value);
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object ToObject()
		{
			// Codes not listed below leave the result null. For example, a code of
			// ExtendedDataInteger16 takes the integer branch and yields an int through ToInt.
			object result = null; object value = Value;
			if (TypeCode == (short)DxfCode.ExtendedDataAsciiString ||
				TypeCode == (short)DxfCode.ExtendedDataRegAppName ||
				TypeCode == (short)DxfCode.Text)
			{
				result = value.ToString();
			}
			else if (TypeCode == (short)DxfCode.Int32 ||
					 TypeCode == (short)DxfCode.ExtendedDataInteger32 ||
					 TypeCode == (short)DxfCode.ExtendedDataInteger16)
			{
				result = value.ToInt();
			}
			else if (TypeCode == (short)DxfCode.Real ||
					 TypeCode == (short)DxfCode.ExtendedDataReal)
			{
				result = value.ToDouble();
			}
			else if (TypeCode == (short)DxfCode.Bool)
			{
				result = value.ToBoolean();
			}
			else if (TypeCode == (short)DxfCode.Handle ||
					 TypeCode == (short)DxfCode.ExtendedDataHandle)
			{
				string hnd = value.ToString();
				result = new Handle(hnd);
			}
			return result;
		}
	}
}
