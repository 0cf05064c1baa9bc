/*
 * Event data naming the new wizard page; only this assembly can create it.
 */
using System;

namespace NorreLia.UserInterface
{ 
    public class WizardPageChangedArgs : EventArgs
    {
        internal WizardPageChangedArgs(WizardPage newPage)
        {
            NewPage = newPage;
        }

        public WizardPage NewPage { get; private set; }
    }
}
