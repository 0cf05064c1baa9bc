/*
 * Wraps an AutoCAD block table in the proxy chain and exposes AutoCAD's own names for the model
 * space and paper space records as static properties, so no table instance is needed to name them.
 */
using Autodesk.AutoCAD.DatabaseServices;
using LanraRix.Data;

namespace LanraRix.Application
{
  public class BlockTable : Table
  {
    protected BlockTable(object reference)
    : base(reference)
    {
      Initialize();
    }

    private Autodesk.AutoCAD.DatabaseServices.BlockTable Reference
    => this.Ref<Autodesk.AutoCAD.DatabaseServices.BlockTable>();

    private void Initialize()
    {
    }

    public static string ModelSpace
    => Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace;

    public static string PaperSpace
    => Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.PaperSpace;
  }
}
