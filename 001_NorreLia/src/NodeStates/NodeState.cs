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
        /// Whether the node was expanded.
        /// </summary>
        private bool isExpanded;

        /// <summary>
        /// Consturctor de la clase
        /// </summary>
        public NodeState()
        {
        }

        /// <summary>
        /// Consturctor de la clase
        /// </summary>
        /// <param name="name">nombre del TreeNode</param>
        /// <param name="expanded">indica si está expandido</param>
        public NodeState(string name, bool expanded)
        {
            SetName(name);
            SetExpanded(expanded);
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
        public bool GetExpanded() => isExpanded;

        /// <summary>
        /// Establece si está expandido
        /// </summary>
        public void SetExpanded(bool value) => isExpanded = value;
    }
}
