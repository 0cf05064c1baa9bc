/*
 * Adds IDisposable to a wrapped AutoCAD DisposableWrapper by forwarding Dispose to it, between
 * Marshal and XObject in the wrapper chain.
 */
using Autodesk.AutoCAD.Runtime;

namespace LanraRix.Application
{
  public class Disposable : Marshal, System.IDisposable
  {
    protected Disposable(object reference)
    : base(reference)
    {
      Initialize();
    }

    private DisposableWrapper Reference
    => this.Ref<DisposableWrapper>();

    private void Initialize()
    {
    }

    public void Dispose()
    {
      Reference.Dispose();
    }
  }
}
