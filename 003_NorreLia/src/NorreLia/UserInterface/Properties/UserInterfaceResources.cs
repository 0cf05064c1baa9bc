namespace NorreLia.Resources
{
    /// <summary>
    /// Texts the input controls put after a control's label in their check messages.
    /// </summary>
    public static class UserInterfaceResources
    {
        public static class Lables
        {
            /// <summary>Ends the message of a required control left empty.</summary>
            public const string mustBeFilled = " must be filled";
        }
    }
}
