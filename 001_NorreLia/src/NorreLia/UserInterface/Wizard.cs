/*
 * Shows one WizardPage at a time by hiding all pages but the current one, and records the names of
 * visited pages in Path so that backward moves retrace the route taken. OnStart adds the pages as
 * controls, then reads the current page and Path from Parameters. GoNext either follows the page's
 * Next or runs the page's action, and return-point navigation pops Path back to the latest visited
 * return-point page. Finish writes the page and path back to Parameters, and each page change
 * updates the footer buttons.
 */
using WizardFooter;
using NorreLia.Data;
using NorreLia.UserInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace NorreLia.UserInterface
{
    public class Wizard : Form
    {
        private readonly WizardFooterPanel footer;

        #region Protected Properties

        protected WizardPage[] Pages { get; set; }

        #endregion Protected Properties

        #region Private Properties

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal string CurrentPageName
        {
            get { return Pages.SingleOrDefault(page => page.Name == Page.Name).Name; }
            // An unknown name falls back to the first page, so setting a name that no page has
            // shows Pages[0].
            set { Page = Pages.SingleOrDefault(page => page.Name == value) ?? GetFirstPage(); }
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private Values Path { get; set; }

        #endregion Private Properties

        #region Internal Properties

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal WizardPage Page
        {
            get
            {
                // The current page is the single visible page, which the setter below maintains.
                return Pages.SingleOrDefault(page => page.Visible);
            }

            private set
            {
                // Every page is hidden first so that exactly one stays visible; the page is then
                // notified, and PageChanged fires once the switch is done.
                Pages.ToList().ForEach(page => page.Visible = false);
                value.Visible = true;
                value.OnSetAsCurrent();
                OnPageChanged(new WizardPageChangedArgs(value));
            }
        }

        #endregion Internal Properties

        #region Uput Properties

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ReturnPoint
        {
            get
            {
                var returnPoints = Pages.Where(page => page.IsReturnPoint).Select(page => page.Name);
                // Picks the visited return-point page with the highest index in Path. For example,
                // Path [A, R1, B, R2, C] with return points R1 and R2 gives R2.
                var returnPoint = Path.Where(p => returnPoints.Contains(p.ToString())).OrderByDescending(p => Path.LastIndexOf(p)).FirstOrDefault();
                return returnPoint != null ? returnPoint.ToString() : null;
            }
        }

        #endregion Uput Properties

        #region Public Methods

        public override void OnStart()
        {
            foreach (var page in Pages)
            {
                Controls.Add(page);
            }
            // The page parameter selects the start page, otherwise the first page is used; a path
            // parameter replaces Path, otherwise the existing Path is kept.
            CurrentPageName = Parameters.Get<string>("page").IfNull(GetFirstPage().Name);
            Path = Parameters.Get<Values>("path").IfNull(Path);
            base.OnStart();
        }

        public void GoNext()
        {
            if (Page.Next != WizardPage.Action)
            {
                // The current name is pushed before the move so GoPrevious can return to it.
                Path.Add(CurrentPageName);
                CurrentPageName = Page.Next;
            }
            else
            {
                Page.OnAction();
            }
        }

        public void GoPrevious()
        {
            // Path's last entry is the page shown just before the current one; removing it after
            // the switch leaves Path as the route to the new page.
            var name = Path.LastOrDefault();
            if (name != null)
            {
                CurrentPageName = name.ToString();
                Path.RemoveAt(Path.Count - 1);
            }
        }

        public void GoPrevious(string page)
        {
            if (CurrentPageName != page && Path.Any())
            {
                GoPrevious();
                // Each call pops one entry from Path and recurses until the named page is current.
                // If that name is never reached, recursion stops once Path is empty.
                GoPrevious(page);
            }
        }

        #endregion Public Methods

        #region Internal Methods

        internal void Finish()
        {
            var result = MessageBox.Question("volver_al_menu_principal");
            var submit = result == DialogResult.Yes;
            if (!submit) return;
            // On the last page the saved state resets to the first page with no path; otherwise
            // the next start resumes at this page with its route.
            Parameters["page"] = CurrentPageName == GetLastPage().Name ? GetFirstPage().Name : CurrentPageName;
            Parameters["path"] = CurrentPageName == GetLastPage().Name ? null : Path;
            OnSubmit();
        }

        internal void GoToReturnPoint(int times)
        {
            // Each pass lands on the latest return point and pops it from Path. With Path [A, R1,
            // B, R2, C] and times 2, the first pass stops at R2 and the second at R1.
            for (int i = 0; i < times; i++)
            {
                GoToReturnPoint();
            }
        }

        internal void GoToReturnPoint()
        {
            if (ReturnPoint != null) GoPrevious(ReturnPoint);
        }

        #endregion Internal Methods

        #region Private Methods

        private WizardPage GetFirstPage()
        {
            return Pages.Length != 0 ? Pages[0] : null;
        }

        private WizardPage GetLastPage()
        {
            // The last page is the one whose Next is null.
            return Pages.SingleOrDefault(page => page.Next == null);
        }

        #endregion Private Methods

        #region PageChanged

        /// <summary>
        /// Ocurre cuando cambia la página actual de la casella.
        /// </summary>
        public event WizardPageChangedEventHandler PageChanged;

        /// <summary>
        /// Desencadena el evento PageChanged.
        /// </summary>
        /// <param name="e">Información del evento. Contiene la página de siguiente.</param>
        protected virtual void OnPageChanged(WizardPageChangedArgs e)
        {
            // The Next button is hidden on the last page, and Previous and Help are disabled on
            // the first page.
            var action = e.NewPage == GetLastPage() ? ButtonNextAction.Hidden : ButtonNextAction.Visible;
            footer.NextButton.Action = action;
            footer.PreviousButton.Enabled = Page != GetFirstPage();
            footer.HelpButton.Enabled = Page != GetFirstPage();
            if (PageChanged != null)
            {
                PageChanged(this, e);
            }
        }

        #endregion PageChanged
    }
}
