using System.Collections;
using System.Collections.Generic;

namespace LanraRix.Data
{
    /// <summary>
    /// What Set offers: an ordered list of objects.
    /// </summary>
    public interface ISet : IList
    {
    }

    /// <summary>
    /// What Set&lt;T&gt; offers: an ordered list of T.
    /// </summary>
    public interface ISet<T> : IList<T>
    {
    }
}
