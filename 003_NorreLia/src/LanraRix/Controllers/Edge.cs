/*
 * Ties the Edge model to the Edge view; the never-inlined constructor only forwards the model to
 * the base.
 */
using System.Runtime.CompilerServices;

namespace LanraRix.Controllers
{
    public class Edge : Controller<LanraRix.Models.Edge, LanraRix.Views.Edge>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Edge(LanraRix.Models.Edge model) : base(model)
        {
        }
    }
}
