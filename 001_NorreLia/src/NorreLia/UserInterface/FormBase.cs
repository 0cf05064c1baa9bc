/*
 * A Windows Forms dialog base that runs a start, load, ready, initialize and run sequence over its
 * direct child UserControls and a Parameters object, then validates, saves and closes on submit.
 * Each phase first calls the matching method on every direct child UserControl, then raises the
 * form's own event. CheckAndSubmit is the main submit path: it validates if CheckOnSubmit is set,
 * raises Submit, saves children and Parameters if SaveOnSubmit is set, and closes with OK if
 * CloseOnSubmit is set. Pressing Enter takes the same path when CheckAndSubmitOnEnter is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Autodesk.AutoCAD.Runtime;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    public class FormBase : System.Windows.Forms.Form, IForm, IContainerControl
    {
        [DefaultValue(true)]
        public bool CloseOnSubmit { get; set; }
        [DefaultValue(true)]
        public bool SaveOnSubmit { get; set; }
        [DefaultValue("")]
        public string Prefix { get; set; }
        [DefaultValue(true)]
        public bool CheckOnSubmit { get; set; }
        [DefaultValue(false)]
        public bool CheckAndSubmitOnEnter { get; set; }
        [Browsable(false)]
        public string DictionaryKey { get; protected internal set; }
        /// <summary>
        /// Hides the base property and converts between the WinForms and NorreLia enums in both
        /// directions with ConvertEnum.
        /// </summary>
        [Browsable(false)]
        public new NorreLia.UserInterface.DialogResult DialogResult { get { return base.DialogResult.ConvertEnum<NorreLia.UserInterface.DialogResult>(); } set { base.DialogResult = value.ConvertEnum<System.Windows.Forms.DialogResult>(); } }
        [Browsable(false)]
        public Boolean ShowInTaskbar { get { return base.ShowInTaskbar; } protected set { base.ShowInTaskbar = value; } }
        [Browsable(false)]
        public Parameters Parameters { get; private set; }
        [Browsable(false)]
        public Boolean ReloadParametersOnOpen { get; set; }

        [DefaultValue(false)]
        public new bool MaximizeBox { get { return base.MaximizeBox; } set { base.MaximizeBox = value; } }
        [DefaultValue(false)]
        public new bool MinimizeBox { get { return base.MinimizeBox; } set { base.MinimizeBox = value; } }
        [DefaultValue(false)]
        public new FormStartPosition StartPosition { get { return base.StartPosition; } set { base.StartPosition = value; } }
        [DefaultValue(false)]
        public new FormBorderStyle FormBorderStyle { get { return base.FormBorderStyle; } set { base.FormBorderStyle = value; } }

        public FormBase()
        {
            CloseOnSubmit = true;
            SaveOnSubmit = true;
            CheckOnSubmit = true;
            CheckAndSubmitOnEnter = false;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // KeyPreview lets OnKeyDown see Enter even while a child control has focus.
            this.KeyPreview = true;

            this.ShowInTaskbar = false;

            // Parameters is created once per form instance and stays bound to this form.
            this.Parameters = new Parameters(this);
            this.ReloadParametersOnOpen = true;
        }

        /// <summary>
        /// Set after the first full load, so a false ReloadParametersOnOpen still gets one load and
        /// later opens skip it.
        /// </summary>
        private Boolean isLoaded = false;

        override protected void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            // In the designer, the load sequence is skipped, so no parameter file is read and no
            // child start methods run.
            if (LicenseManager.UsageMode != LicenseUsageMode.Runtime)
            {
                return;
            }

            if (this.ReloadParametersOnOpen || !isLoaded)
            {
                // OnStart runs first, so DictionaryKey already falls back to the form Name before
                // parameters are loaded from file.
                OnStart();
                this.Parameters.LoadFromFile();
                OnReady();
                this.Parameters.Initialize();
                OnRun();
                isLoaded = true;
            }
        }
        private UserControl[] UserControls
        {
            // Base.Controls holds only top-level controls, so UserControls nested inside panels or
            // tabs are not reached by any phase here.
            get { return base.Controls.OfType<UserControl>().ToArray(); }
        }
        public virtual void OnClose()
        {
            this.Close();
        }
        #region Submit
        public event EventHandler Submit;
        /// <summary>
        /// Submit handlers run before saving, so changes they make are included in the save;
        /// DialogResult is set to OK before OnClose, so ShowDialog returns OK.
        /// </summary>
        public void OnSubmit(bool close)
        {
            if (Submit != null)
            {
                Submit(this, new EventArgs());
            }

            if (SaveOnSubmit)
            {
                OnSave();
            }

            if (close)
            {
                this.DialogResult = NorreLia.UserInterface.DialogResult.OK;

                OnClose();
            }
        }
        public virtual void OnSubmit()
        {
            OnSubmit(CloseOnSubmit);
        }
        #endregion
        #region Check
        /// <summary>
        /// Returns false and submits nothing when Check fails; otherwise returns true even when the
        /// form stays open because CloseOnSubmit is false.
        /// </summary>
        public bool CheckAndSubmit()
        {
            if (CheckOnSubmit)
            {
                if (!this.Check())
                {
                    return false;
                }
            }

            OnSubmit();

            return true;
        }
        public new NorreLia.UserInterface.DialogResult ShowDialog()
        {
            return base.ShowDialog().ConvertEnum<NorreLia.UserInterface.DialogResult>();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // The return value of CheckAndSubmit is ignored, so a failed check on Enter leaves the
            // form open with no further action here.
            if (this.CheckAndSubmitOnEnter && e.KeyCode == Keys.Return) { CheckAndSubmit(); }
        }
        /// <summary>
        /// Stops at the first child whose OnChecked returns false and reports that child; with no
        /// children, it returns true and the out value stays null.
        /// </summary>
        public virtual Boolean OnUserControlChecked(out UserControl userControl)
        {
            userControl = null;

            foreach (UserControl c in this.UserControls)
            {
                Boolean b = c.OnChecked();
                if (!b)
                {
                    userControl = c;
                    return false;
                }
            }

            return true;
        }
        public virtual Boolean OnChecked()
        {
            UserControl userControl;
            return OnUserControlChecked(out userControl);
        }

        /// <summary>
        /// Brings the tab that contains the failing control to the front so the user can see it.
        /// </summary>
        public virtual void OnCheckError(IControl iControl)
        {
            UserInterfaceExtention.SelectParentTab(iControl);
        }
        #endregion
        #region Start
        public event EventHandler Start;
        public virtual void OnStart()
        {
            // An empty DictionaryKey is replaced by the form Name on every start, but a key
            // already set is kept.
            if (this.DictionaryKey.IsEmpty())
            {
                this.DictionaryKey = this.Name;
            }

            UserControl[] child = this.UserControls;

            foreach (UserControl c in child)
            {
                c.OnStart();
            }

            if (Start != null)
            {
                Start(this, new EventArgs());
            }
        }
        #endregion
        #region Ready
        public event EventHandler Ready;
        public virtual void OnReady()
        {
            UserControl[] child = this.UserControls;

            foreach (UserControl c in child)
            {
                c.OnReady();
            }

            if (Ready != null)
            {
                Ready(this, new EventArgs());
            }
        }
        #endregion
        #region Run
        public event EventHandler Run;
        public virtual void OnRun()
        {
            UserControl[] child = this.UserControls;

            foreach (UserControl c in child)
            {
                c.OnRun();
            }

            if (Run != null)
            {
                Run(this, new EventArgs());
            }
        }
        #endregion
        #region Save
        public virtual void OnSave()
        {
            UserControl[] child = this.UserControls;

            // Children save before Parameters.Save, so values they write into the form's state are
            // included in the final save.
            foreach (UserControl c in child)
            {
                c.OnSave();
            }

            this.Parameters.Save();
        }
        #endregion
    }
}
