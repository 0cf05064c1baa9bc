/*
 * Ties the Column model to the Column view; its never-inlined constructor only passes the model to
 * the base.
 */
using System.Runtime.CompilerServices;

namespace LanraRix.Controllers
{
    public class Column : Controller<LanraRix.Models.Column, LanraRix.Views.Column>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Column(LanraRix.Models.Column model) : base(model)
        {
        }
    }
}
