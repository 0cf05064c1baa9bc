/*
 * A tree-view node that reaches its children through a TreeNodeCollection wrapped around the base
 * node's list, can flatten its subtree into an array, and counts as selectable only while a page
 * is attached.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorreLia.UserInterface {
    public class TreeNode : System.Windows.Forms.TreeNode {
        public TreeNode() {
            // The new Nodes property hides the base one, so code typed to this class reaches
            // children through this wrapper.
            Nodes = new TreeNodeCollection(base.Nodes);
        }

        /// <summary>
        /// Chains to the parameterless constructor so Nodes exists before the text is set.
        /// </summary>
        public TreeNode(string text) : this() {
            base.Text = text;
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeNodeCollection nodes;
        public TreeNodeCollection Nodes
        {
            get { return nodes; }
            private set { nodes = value; }
        }

        /// <summary>
        /// Pre-order walk: the node itself, then each child's whole subtree in child order, so a
        /// node with three leaf children returns four entries.
        /// </summary>
        internal TreeNode[] GetSelfAndDescendants()
        {
            List<TreeNode> result = new List<TreeNode> { this };
            TreeNode[] subNodes = (TreeNode[])Nodes.ToArray();
            for (int i = 0; i < subNodes.Length; i++)
            {
                TreeNode node = subNodes[i];
                result.AddRange(node.GetSelfAndDescendants());
            }
            return result.ToArray();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeViewUserControl page;
        public TreeViewUserControl Page
        {
            get { return page; }
            set { page = value; }
        }

        [DefaultValue(true)]
        public bool Selectable
        {
            get { return Page != null; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string helpKey;
        public string HelpKey
        {
            get { return helpKey; }
            set { helpKey = value; }
        }
    }
}
