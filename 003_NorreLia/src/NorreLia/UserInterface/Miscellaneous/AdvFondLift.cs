namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Foundation dialog of the lift bars (Lisp showAdvFondationLiftAssign).
    /// </summary>
    public class AdvFondLift : AdvFondActionForm
    {
        public AdvFondLift() : base("Lift", "Lift Bars", "Assign")
        {
            Name = "AdvFondLift";
        }
    }
}
