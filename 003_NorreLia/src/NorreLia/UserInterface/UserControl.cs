using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class UserControl : System.Windows.Forms.UserControl, IUserControl, IContainerControl
    {
        #region Constructor

        public UserControl()
        {
            // Checking on submit is on unless a caller turns it off, matching the DefaultValue
            // attribute.
            this._CheckOnSubmit = true;
        }

        #endregion

        #region Properties
        private bool _CheckOnSubmit;
        /// <summary>
        /// Gets or sets if the check occurs on submit
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool CheckOnSubmit
        {
            get { return this._CheckOnSubmit; }
            set { this._CheckOnSubmit = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// On Check occrurs on user input validation by the user, and return true or false whether the check has been pass.
        /// </summary>
        /// <returns></returns>
        public virtual bool OnChecked()
        {
            // Default accepts every input; override to reject and block the submit.
            return true;
        }

        /// <summary>
        /// For programatic use, not for user check
        /// </summary>
        public virtual void OnStart()
        { }

        /// <summary>
        /// For the not visible control on each iteration call
        /// </summary>
        public virtual void OnReady()
        { }

        public virtual void OnRun()
        { }

        public virtual void OnSave()
        {
        }
        public virtual void OnCheckError(IControl iControl)
        {
            // Default handling hands the failure back to the control that failed its check.
            iControl.OnCheckError();
        }
        #endregion

        private string prefix;

        public string Prefix
        {
            get => this.prefix;
            set => this.prefix = value;
        }

        /// <summary>
        /// Explicit implementation maps the interface name onto the Windows Forms Name, so both
        /// always agree.
        /// </summary>
        string IUserControl.Name
        {
            get => this.Name;
            set => this.Name = value;
        }
    }
}
