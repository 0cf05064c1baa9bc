/*
 * Abstract base deriving from Entities that adds no members of its own.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
	public abstract class Drawable : Entities
	{

	}
}
