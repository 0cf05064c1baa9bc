namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Foundation dialog of the corner bars (Lisp showAdvFondationCornerAssign).
    /// </summary>
    public class AdvFondCornerProp : AdvFondActionForm
    {
        public AdvFondCornerProp() : base("Corner", "Corner Bars", "Assign")
        {
            Name = "AdvFondCornerProp";
        }
    }
}
