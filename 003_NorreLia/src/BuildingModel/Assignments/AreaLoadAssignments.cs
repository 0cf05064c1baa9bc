/*
 * Declares an assignment type with no members whose constructor does nothing.
 */
using System.Runtime.CompilerServices;

namespace BuildingModel.Assignments
{
    public class AreaLoadAssignments
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AreaLoadAssignments()
        {
        }
    }
}
