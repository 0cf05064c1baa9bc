namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Foundation dialog of the plan drafting (Lisp showAdvFondationPlan).
    /// </summary>
    public class AdvFondPlanDrafting : AdvFondActionForm
    {
        public AdvFondPlanDrafting() : base("PlanDrafting", "Foundation Plan Drafting", "Draw")
        {
            Name = "AdvFondPlanDrafting";
        }
    }
}
