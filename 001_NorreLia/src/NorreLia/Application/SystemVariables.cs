/*
 * Gives indexer access to AutoCAD system variables by name, passing each read and write straight
 * to the application.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
	public class SystemVariables
	{
		internal  SystemVariables() {}

		public object this[string key]
		{
			get { return Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable(key); }
         set { Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable(key, value); }
		}
	}
}
