/*
 * Wraps an AutoCAD block table record. Wrapped drawing entities can be appended to it, and it can
 * list the ids of references to the block.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using LanraRix.Data;

namespace LanraRix.Application
{
  public class BlockTableRecord : TableRecord
  {
    /// <summary>
    /// The parameterless constructor wraps a newly created AutoCAD record.
    /// </summary>
    public BlockTableRecord() : this(new Autodesk.AutoCAD.DatabaseServices.BlockTableRecord()) { }
    protected BlockTableRecord(object reference)
    : base(reference)
    {
      Initialize();
    }

    private Autodesk.AutoCAD.DatabaseServices.BlockTableRecord Reference
    => this.Ref<Autodesk.AutoCAD.DatabaseServices.BlockTableRecord>();

    private void Initialize()
    {
    }

    public void Append(Drawing.Entity entity)
    {
      Reference.AppendEntity(entity.Ref<Autodesk.AutoCAD.DatabaseServices.Entity>());
    }

    public Set<ObjectId> GetBlockReferenceIds()
    {
      Set<ObjectId> result = new Set<ObjectId>();
      // Passing false as the first argument includes references nested inside other blocks, not
      // only direct ones.
      Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection ccoll = Reference.GetBlockReferenceIds(false, true);
      foreach (object item in ccoll)
      {
        ObjectId objectId = item.Ref<ObjectId>();
        result.Add(objectId);
      }
      return result;
    }
  }
}
