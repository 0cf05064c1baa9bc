namespace NorreLia.Geometry
{
    /// <summary>
    /// Bit values are combined with bitwise OR. For example, Include1stPoints is 0x0001 | 0x0002 =
    /// 0x0003 and ExtendBoth is 0x0010 | 0x0020 | 0x0040 | 0x0080 = 0x00F0.
    /// </summary>
    public enum IntersectLineExtension : int
    {
        // No extension
        JustBody = 0x0000,

        // Include start and end points of lines
        Include1stStartPoint = 0x0001,
        Include1stEndPoint = 0x0002,
        Include2ndStartPoint = 0x0004,
        Include2ndEndPoint = 0x0008,

        // Extend start and end points of lines
        Extend1stStartPoint = 0x0010,
        Extend1stEndPoint = 0x0020,
        Extend2ndStartPoint = 0x0040,
        Extend2ndEndPoint = 0x0080,

        // Include start and end points of each pair of lines
        Include1stPoints = 0x0003,
        Include2ndPoints = 0x000C,

        // Extend start and end points of each pair
        Extend1st = 0x0030,
        Extend2nd = 0x00C0,

        // Include start and end points both lines
        IncludeEnds = 0x000F,

        // Extend start and end points both lines
        ExtendBoth = 0x00F0,

        // The names the intersection code also uses: an end point counted as a hit, and no
        // extension
        Extend1stStartExtension = Include1stStartPoint,
        Extend1stEndExtension = Include1stEndPoint,
        Extend2ndStartExtension = Include2ndStartPoint,
        Extend2ndEndExtension = Include2ndEndPoint,
        Default = JustBody
    }
}
