/*
 * Ties the Panel model to the Panel view; its never-inlined constructor only passes the model to
 * the base.
 */
using System.Runtime.CompilerServices;

namespace LanraRix.Controllers
{
    public class Panel : Controller<LanraRix.Models.Panel, LanraRix.Views.Panel>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Panel(LanraRix.Models.Panel model) : base(model)
        {
        }
    }
}
