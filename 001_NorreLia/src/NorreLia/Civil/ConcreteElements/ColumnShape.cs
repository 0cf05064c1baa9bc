/*
 * Column cross-sections Square, Rectangle and Circle, numbered 0 to 2.
 */
namespace NorreLia.Civil.ConcreteElements
{
    public enum ColumnShape
    {
        Square,

        Rectangle,

        Circle
    }
}
