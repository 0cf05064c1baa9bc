/*
 * Sealed table wrapper for views. Its private constructor stops any outside code from constructing
 * it directly.
 */
using LanraRix;

namespace LanraRix.Application
{
    public sealed class ViewTable : Table
    {
        #region Private Constructors

        private ViewTable(object reference) : base(reference)
        {
        }

        #endregion
    }
}
