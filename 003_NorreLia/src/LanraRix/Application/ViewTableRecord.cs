/*
 * Abstract base for view records that exposes the view direction. It converts between the library
 * vector and Vector3d on every get and every set.
 */
using Vector3d = Autodesk.AutoCAD.Geometry.Vector3d;
using AbstractViewTableRecord = Autodesk.AutoCAD.DatabaseServices.AbstractViewTableRecord;
namespace LanraRix.Application;
public abstract class ViewTableRecord : TableRecord {
    protected ViewTableRecord(object reference) : base(reference) {
    }
    private AbstractViewTableRecord Reference => Ref<AbstractViewTableRecord>();

    public Geometry.Vector Direction {
        get => Reference.ViewDirection.Ref<Geometry.Vector>();
        set => Reference.ViewDirection = value.Ref<Vector3d>();
    }
}
