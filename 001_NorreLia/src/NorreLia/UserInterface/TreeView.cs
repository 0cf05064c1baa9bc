namespace NorreLia.UserInterface
{
    using Data.JSON;
    using NodeStates;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Implementa un control de prósposito general de forma de arbol
    /// </summary>
    public class TreeView : TreeViewBase, ICustomDataControl
    {
        /// <summary>
        /// Valor por defecto
        /// </summary>
        [Browsable(false)]
        [DefaultValue((string)null)]
        public string Default
        {
            get;
            set;
        }

        /// <summary>
        /// Valor del control
        /// </summary>
        [DefaultValue((string)null)]
        [Browsable(false)]
        public string Value
        {
            get
            {
                // The base value is an object, so it is turned into text here; a null base value
                // stays null rather than becoming an empty string.
                object value = base.Value;
                return value == null ? null : value.ToString();
            }
            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// Indica si guarda el estado de los nodos en el resultado
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        public bool SaveState
        {
            get;
            set;
        }

        /// <summary>
        /// Clave con la que se guarda el estado de los nodos en los parametros
        /// </summary>
        private new string Handle
        {
            get
            {
                // The suffix keeps the saved node states under their own key, apart from the
                // control's value in the same parameters.
                return this.GetHandle() + "State";
            }
        }

        /// <summary>
        /// Valida los datos en el control
        /// </summary>
        /// <returns>falso si el control está habilitado y no tiene valor</returns>
        public override bool Check()
        {
            // A disabled tree never blocks the check even with no selection; only an enabled,
            // empty tree shows the warning and stops here.
            if (null == Value && Enabled)
            {
                MessageBox.Warning(this.GetLable() + NorreLia.Resources.UserInterfaceResources.Lables.mustBeFilled);
                return false;
            }
            return base.Check();
        }

        /// <summary>
        /// Guarda los datos del formulario
        /// </summary>
        /// <param name="parameters">parametros de salida</param>
        public void OnSave(Parameters parameters)
        {
            Values value = new Values();
            // Every node is recorded, collapsed ones included, so a restore only expands the nodes
            // whose saved flag is set.
            GetAllNodes().ToList().ForEach(n => value.Add(new NodeState(n.Name, n.IsExpanded)));
            parameters[Handle] = value;
        }

        /// <summary>
        /// Carga los datos del formulario
        /// </summary>
        /// <param name="parameters">parametros de entrada</param>
        public void OnLoad(Parameters parameters)
        {
            // A missing key or a value of another type leaves the tree as it is.
            if (!(parameters[Handle] is Values value))
            {
                return;
            }

            TreeNode[] nodes = GetAllNodes();
            foreach (object item in value)
            {
                // Items may come back as raw data rather than NodeState objects, so each is
                // deserialized; an item that cannot be read is skipped.
                var state = JSONSerializer.Deserialize<NodeState>(item);
                if (state == null)
                {
                    continue;
                }
                // Nodes are matched by Name, so a node whose name changed or was removed is
                // ignored, and with duplicate names only the first match is expanded.
                if (nodes.FirstOrDefault(n => n.Name == state.GetName()) is TreeNode node)
                {
                    // Nodes saved as collapsed are not collapsed here; they keep whatever state
                    // they already have.
                    if (state.GetExpanded())
                    {
                        node.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Ejecuta las funciones del control
        /// </summary>
        /// <param name="parameters">parametros de entrada</param>
        public void OnRun(Parameters parameters)
        {
        }

        /// <summary>
        /// Lo que sucede cuando el valor es mandado
        /// </summary>
        /// <param name="e">elementos del mesnaje de cambio de valor</param>
        protected override void OnValueChanged(ValueChangedArgs e)
        {
            base.OnValueChanged(e);
            // The selection is passed on only when the hosting form implements ITreeViewForm, and
            // a null value leaves the form's Node unchanged.
            if (FindForm() is ITreeViewForm form)
            {
                if (e.Value != null)
                {
                    form.Node = e.Value.ToString();
                }
            }
        }
    }
}
