/*
 * Ties the Opening model to the Opening view; the never-inlined constructor only forwards the
 * model to the base.
 */
using System.Runtime.CompilerServices;

namespace LanraRix.Controllers
{
    public class Opening : Controller<LanraRix.Models.Opening, LanraRix.Views.Opening>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Opening(LanraRix.Models.Opening model) : base(model)
        {
        }
    }
}
