/*
 * Base wrapper over a MarshalByRefObject reference, which Disposable and XObject build on.
 */
namespace LanraRix.Application
{
  public class Marshal : Proxy
  {
    protected Marshal(object reference)
    : base(reference)
    {
      Initialize();
    }

    private System.MarshalByRefObject Reference
    => this.Ref<System.MarshalByRefObject>();

    private void Initialize()
    {
    }
  }
}
