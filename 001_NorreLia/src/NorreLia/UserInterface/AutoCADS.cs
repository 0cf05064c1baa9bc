/*
 * Each member carries a StringValue path fragment that begins with a backslash. Members are
 * numbered implicitly from 0 in declared order, so reordering changes stored integer values.
 */
using NorreLia.Data;

namespace NorreLia.UserInterface
{
	public enum AutoCADS
	{
		[StringValue(@"\Autodesk\AutoCAD\R18.0")]
		AutoCAD2010,
		[StringValue(@"\Autodesk\AutoCAD\R18.1")]
		AutoCAD2011,
		[StringValue(@"\Autodesk\AutoCAD\R18.2")]
		AutoCAD2012,
		[StringValue(@"\Autodesk\AutoCAD\R19.0")]
		AutoCAD2013,
		[StringValue(@"\Autodesk\AutoCAD\R19.1")]
		AutoCAD2014,
		[StringValue(@"\Autodesk\AutoCAD\R20.0")]
		AutoCAD2015,
		[StringValue(@"\Autodesk\AutoCAD\R20.1")]
		AutoCAD2016,
		[StringValue(@"\Autodesk\AutoCAD\R21.0")]
		AutoCAD2017,
		[StringValue(@"\Autodesk\AutoCAD\R22.0")]
		AutoCAD2018,
		[StringValue(@"\Autodesk\AutoCAD\R23.0")]
		AutoCAD2019,
		[StringValue(@"\Autodesk\AutoCAD\R23.1")]
		AutoCAD2020
	}
}
