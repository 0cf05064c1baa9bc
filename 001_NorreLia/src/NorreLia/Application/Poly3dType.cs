/*
 * 3D polyline kinds Simple, Quad and Cubic, numbered 0 to 2.
 */
namespace NorreLia.Application
{
    public enum Poly3dType
    {
        Simple,

        Quad,

        Cubic
    }
}
