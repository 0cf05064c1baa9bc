namespace PageStrings
{
    /// <summary>
    /// The texts of the quality page (ColumnDesignMode). They are not in the project: each text
    /// reads as its own name.
    /// </summary>
    internal static class Sentences
    {
        internal static string NoSelectedQuality => nameof(NoSelectedQuality);

        internal static string CancelOperation => nameof(CancelOperation);

        internal static string ShowQuality => nameof(ShowQuality);

        internal static string ShowWireframe => nameof(ShowWireframe);

        internal static string ShowShaded => nameof(ShowShaded);

        internal static string ShowSelected => nameof(ShowSelected);
    }
}
