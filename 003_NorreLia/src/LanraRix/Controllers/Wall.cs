/*
 * Ties the Wall model to the Wall view; the never-inlined constructor only forwards the model to
 * the base.
 */
using System.Runtime.CompilerServices;

namespace LanraRix.Controllers
{
    public class Wall : Controller<LanraRix.Models.Wall, LanraRix.Views.Wall>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Wall(LanraRix.Models.Wall model) : base(model)
        {
        }
    }
}
