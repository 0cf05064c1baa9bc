/*
 * Exposes the base entity's stored native object as an AutoCAD polygon mesh, reading and writing
 * it through the base class's native-entity accessors.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
  public class PolygonMesh : Entity
  {
    public Autodesk.AutoCAD.DatabaseServices.PolygonMesh Refrence
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        // The "as" cast yields null, not an exception, when the stored native entity is not a
        // polygon mesh.
        return GetNativeEntity() as Autodesk.AutoCAD.DatabaseServices.PolygonMesh;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        SetNativeEntity(value);
      }
    }
  }
}
