namespace NodeStates
{
    /// <summary>
    /// Un estado de un TreeNode
    /// </summary>
    internal class NodeState
    {
        /// <summary>
        /// Plain fields with Get and Set methods rather than properties; the serializer has to
        /// handle this shape when states are saved and read back.
        /// </summary>
        private string name;

        /// <summary>
        /// In spite of its name, this flag holds whether the node was expanded, not whether it was
        /// checked.
        /// </summary>
        private bool isChecked;

        /// <summary>
        /// Consturctor de la clase
        /// </summary>
        public NodeState()
        {
        }

        /// <summary>
        /// Consturctor de la clase
        /// </summary>
        /// <param name="n">nombre del TreeNode</param>
        /// <param name="e">indica si está expandido</param>
        public NodeState(string n, bool e)
        {
            SetName(n);
            SetChecked(e);
        }

        /// <summary>
        /// Nombre del TreeNode
        /// </summary>
        public string GetName() => name;

        /// <summary>
        /// Establece el nombre del TreeNode
        /// </summary>
        public void SetName(string value) => name = value;

        /// <summary>
        /// Indica si está expandido
        /// </summary>
        public bool GetChecked() => isChecked;

        /// <summary>
        /// Establece si está expandido
        /// </summary>
        public void SetChecked(bool value) => isChecked = value;
    }
}
