/*
 * Holds one instance of each wizard page type, created once in a fixed order. Callers can look up
 * a page's Name by its type or get every page as an array, in registration order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace WizardSetup2 {
  static class WizardPageRegistry {

    private static readonly System.Collections.Generic.List<NorreLia.UserInterface.WizardPage> pages = new System.Collections.Generic.List<NorreLia.UserInterface.WizardPage>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    static WizardPageRegistry () {
      // The first use of the class runs this constructor, so every page is built at that point,
      // even when a caller needs only one name.
      pages.Add(new PanelWizard.PanelPage());
      pages.Add(new UnitWizard.UnitSelectionPage());
      pages.Add(new RadioWizard2.RadioButtonPage());
      pages.Add(new InstallerWizard.OptionsWizardPage());
      pages.Add(new Wizard2.OptionsWizardPage());
      pages.Add(new SetupWizard5.RadioChoicePage());
      pages.Add(new SetupWizard7.RadioChoicePage());
      pages.Add(new SetupWizard6.RadioChoicePage());
      pages.Add(new SetupWizard4.OptionsWizardPage());
      pages.Add(new App.Options.SelectionWizardPage());
      pages.Add(new SetupWizard11.LinkWizardPage());
      pages.Add(new Setup.FileSelection.FileSelectionPage());
      pages.Add(new WizardSetup.ChoicePage());
      pages.Add(new SetupWizard2.OptionsWizardPage());
      pages.Add(new PageStrings.RadioChoicePage());
      pages.Add(new Confirmation.ConfirmationPage());
      pages.Add(new RadioChoice.RadioChoicePage());
      pages.Add(new SetupWizard3.ConfirmationPage());
      pages.Add(new SetupWizard.ModeSelectionPage());
      pages.Add(new SetupWizard10.ChoicePage());
      pages.Add(new SetupWizard9.ChoicePage());
      pages.Add(new OptionPages.RadioChoicePage());
      pages.Add(new WizardDialogs.ChoiceWizardPage());
      pages.Add(new SetupWizard8.RadioChoicePage());
      pages.Add(new Setup.RadioPages.RadioOptionsPage());
      pages.Add(new Setup.ClosingPages.ClosingPage());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string FindPageName<TPage>() where TPage : NorreLia.UserInterface.WizardPage {
      // The match compares exact runtime types, so a subclass of TPage does not match.
      // SingleOrDefault throws if two pages share a type, and if none match, page is null and
      // reading Name throws NullReferenceException.
      NorreLia.UserInterface.WizardPage page = pages.SingleOrDefault(p => p.GetType() == typeof(TPage));
      return page.Name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static NorreLia.UserInterface.WizardPage[] GetPages() {
      // ToArray returns a new array on each call, so reordering it leaves the registry unchanged.
      // The page objects themselves are shared.
      return (NorreLia.UserInterface.WizardPage[])ToObjectArray(pages);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ToObjectArray(object list) {
      return ((System.Collections.Generic.List<NorreLia.UserInterface.WizardPage>)list).ToArray();
    }
  }
}
