/*
 * An empty subclass of Atom that adds no members.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;


namespace LanraRix.Application
{
  public class Element : Atom
  {
  }
}
