/*
 * Wraps the inherited name-keyed table so lookups return text styles, with other entries reading
 * as null.
 */
using Autodesk.AutoCAD.DatabaseServices;

using NorreLia.Data;

namespace NorreLia.Application
{
	public sealed class TextStyles : DBTable
	{
		public TextStyles() {}

		#region Indexuators
		public new TextStyle this[string name]
		{
			get { return base[name] as TextStyle; }
         set { base[name] = value; }
		}
		#endregion		
	}
}
