/*
 * Boolean operations Union, Intersect and Subtract, numbered 0 to 2.
 */
namespace NorreLia.Application
{
    public enum BooleanAction
    {
        Union,

        Intersect,

        Subtract
    }
}
