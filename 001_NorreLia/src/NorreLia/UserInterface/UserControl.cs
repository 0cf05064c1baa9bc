using System.ComponentModel;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Implementa un control con logica específica extendido de UserControl
    /// </summary>
    public class UserControl : System.Windows.Forms.UserControl, IUserControl, IContainerControl
    {
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public UserControl()
        {
            // Set in code so that it matches the DefaultValue(true) attribute given to the
            // designer.
            CheckOnSubmit = true;
        }

        /// <summary>
        /// Obtiene o establece si el control debe de chequearse en OnCheck
        /// </summary>
        [DefaultValue(true)]
        public bool CheckOnSubmit
        {
            get;
            set;
        }        

        /// <summary>
        /// Lo que sucede cuando se chequea el control
        /// </summary>
        /// <returns>Si es válido o no</returns>
        public virtual bool OnChecked()
        {
            // The base control always passes the check; derived controls override this to report
            // whether they are invalid.
            return true;
        }

        /// <summary>
        /// Lo que sucede cuando se inicia el control
        /// </summary>
        public virtual void OnStart()
        {
        }

        /// <summary>
        /// Lo que sucede cuando se crea el control
        /// </summary>
        public virtual void OnReady()
        {
        }

        /// <summary>
        /// Lo que sucede cuando se ejecuta el control
        /// </summary>
        public virtual void OnRun()
        {
        }

        /// <summary>
        /// Lo que sucede cuando se guarda el control
        /// </summary>
        public virtual void OnSave()
        {
        }

        /// <summary>
        /// Lo que sucede cuando hay un error al chequear el control
        /// </summary>
        public virtual void OnCheckError(IControl iControl)
        {
            // Moves to the tab that holds the failing control so the user can see it.
            UserInterfaceExtention.SelectParentTab(iControl);
        }

        /// <summary>
        /// Prefijo de la interfaz
        /// </summary>
        public string Prefix
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiene o establece el nombre del control
        /// </summary>
        string IUserControl.Name
        {
            // Explicit implementation that forwards to the control's own Name, so both names
            // always stay the same.
            get => Name;
            set => Name = value;
        }
    }
}
