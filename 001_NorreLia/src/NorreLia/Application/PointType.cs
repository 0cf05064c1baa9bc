/*
 * Point dimension: Is2d is 0, the default, and Is3d is 1.
 */
namespace NorreLia.Application
{
    public enum PointType
    {
        Is2d,

        Is3d
    }
}
