namespace NorreLia.Geometry
{
    /// <summary>
    /// Rotation factors for Vector.Rotate, in quarter turns: Counterclockwise is a quarter turn
    /// against the clock.
    /// </summary>
    public static class Direction
    {
        public const int Counterclockwise = 1;
    }
}
