namespace NorreLia.UserInterface
{
    // Start-up wizard pages that StartupPages lists but neither part holds, written from their
    // callers: each leads on the way StartupPages orders the wizard.

    internal class ColumnDesign : WizardPage
    {
        public override string Next => StartupPages.Get<ColumnDesignEnd>();
    }

    internal class ColumnDesignEnd : WizardPage
    {
        public override string Next => StartupPages.Get<ColumnDetailingStyles>();
    }

    /// <summary>
    /// Last page of the column branch; like BeamCalculating it hands over to the page's action.
    /// </summary>
    internal class ColumnCalculating : WizardPage
    {
        public override string Next => WizardPage.Action;
    }

    internal class BeamDetailingStyles : WizardPage
    {
        public override string Next => StartupPages.Get<BeamDetailing>();
    }
}
