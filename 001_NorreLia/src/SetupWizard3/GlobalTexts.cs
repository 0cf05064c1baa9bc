namespace SetupWizard3
{
    /// <summary>
    /// The message texts the wizard pages ask for by key. The table is not in the project: a
    /// message reads as its key.
    /// </summary>
    internal static class GlobalTexts
    {
        internal static string GetMessage(string key)
        {
            return key;
        }
    }
}
