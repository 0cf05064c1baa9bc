/*
 * Handler type taking a sender and WizardPageChangedArgs.
 */
namespace NorreLia.UserInterface
{
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedArgs e);
}
