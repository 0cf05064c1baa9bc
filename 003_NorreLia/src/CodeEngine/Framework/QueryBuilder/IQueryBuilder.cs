/*
 * A contract for objects that produce a query as a string.
 */
using System.Net.Mail;

namespace CodeEngine.Framework.QueryBuilder
{
    public interface IQueryBuilder
    {
        string BuildQuery();
    }
}
