/*
 * Wraps an AutoCAD RXObject, and the Clone extension accepts only this type and its subclasses.
 */
using Autodesk.AutoCAD.Runtime;

namespace LanraRix.Application
{
  public class XObject : Disposable
  {
    protected XObject(object reference)
    : base(reference)
    {
      Initialize();
    }

    private RXObject Reference
    => this.Ref<RXObject>();

    private void Initialize()
    {
    }
  }
}
