/*
 * Ties the Joint model to the Joint view; its never-inlined constructor only passes the joint to
 * the base.
 */
using System.Runtime.CompilerServices;

namespace LanraRix.Controllers
{
    public class Joint : Controller<LanraRix.Models.Joint, LanraRix.Views.Joint>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Joint(LanraRix.Models.Joint joint) : base(joint)
        {
        }
    }
}
