/*
 * Comparison operators for query conditions: equality, pattern matching with Like, ordering, and
 * set membership with In.
 */
namespace CodeEngine.Framework.QueryBuilder.Enums
{
    public enum Comparison
    {
        Equals,
        NotEquals,
        Like,
        NotLike,
        GreaterThan,
        GreaterOrEquals,
        LessThan,
        LessOrEquals,
        In
    }
}
