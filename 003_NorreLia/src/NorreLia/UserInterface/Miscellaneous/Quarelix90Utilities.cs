namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Feature ids of the licence that Valdanex.Utilities.Get tests (id n is bit n - 1 of the
    /// licence's feature flags).
    /// </summary>
    internal static class Quarelix90Utilities
    {
        internal static class Licence
        {
            /// <summary>ETABS, SAP2000 and SAFE import.</summary>
            internal const int FEATURE3 = 3;
            /// <summary>Advanced foundations.</summary>
            internal const int SAFE12 = 12;
        }
    }
}
