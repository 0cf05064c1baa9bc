using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Represents the form that houses a Treeview Control.
    /// </summary>
    public class TreeViewForm : FormBase, ITreeViewForm
    {
        #region Private Fields

        TreeNode[] allNodes; // all tree node that has pages

        #endregion

        #region Public Constructor

        public TreeViewForm()
        {
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Start the program.
        /// </summary>
        public override void OnStart()
        {
            // Must precede base start. Node, Pages and OnCheckError read AllNodes, which stays
            // null until this runs.
            this.InitializePages();
            base.OnStart();
        }

        /// <summary>
        /// Initialize all the Pages.
        /// </summary>
        public void InitializePages()
        {
            // Called again, this replaces the array. Elements that are not TreeNode are filtered
            // out.
            this.AllNodes = this.TreeView.GetAllNodes().OfType<TreeNode>().ToArray(); // get all nodes

            // Pages already in Controls are skipped, so re-running never adds one twice.
            this.AllNodes // all nodes
            .Where(n => !this.Controls.Contains(n.Page)) // that are not yet in the controls list
            .ToList().ForEach(n => this.Controls.Add(n.Page)); // add them
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or Sets the All Tree Nodes.
        /// </summary>
        private TreeNode[] AllNodes
        {
            get { return allNodes; }
            set { this.allNodes = value; }
        }

        /// <summary>
        /// Gets the All Pages.
        /// </summary>
        public TreeViewUserControl[] Pages
        {
            // Each read allocates a fresh array in AllNodes order.
            get { return this.AllNodes.Select(n => n.Page).ToArray(); }
        }

        private TreeView treeView;

        /// <summary>
        /// Gets or sets the tree view associated with this control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string)null)]
        public TreeView TreeView
        {
            get { return treeView; }
            protected set { treeView = value; }
        }

        /// <summary>
        /// Gets or sets the left panel (control) that is displayed in this form.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string)null)]
        public string Node
        {
            get
            {
                string value = null;
                // Returns null if the tree view is unset or has no selection.
                if (this.TreeView != null && this.TreeView.SelectedNode != null)
                    value = this.TreeView.SelectedNode.Name;
                return value;
            }
            set
            {
                // Tab stops are cleared on every page first. An unmatched or null value leaves all
                // of them cleared and changes nothing else.
                this.AllNodes.Where(n => n.Page != null).ToList().ForEach(n => n.Page.TabStop = false); // set all panels to tabstop = false
                // If names repeat, the earliest node is used.
                TreeNode selectedNode = this.AllNodes.FirstOrDefault(n => n.Name == value); // get the selceted panel
                if (selectedNode != null)
                {
                    TreeViewUserControl page = selectedNode.Page;
                    page.OnSelect(new System.EventArgs()); // bring up selected page
                    page.Visible = true;
                    page.TabStop = true;
                    // The page is brought to the front, not made exclusive; earlier pages stay
                    // visible underneath.
                    page.BringToFront();
                    this.TreeView.Value = selectedNode.Name;
                    this.Parameters.Bind(page);
                }
            }
        }

        #endregion

        #region Public Override Methods

        /// <summary>
        /// Called when [check error].
        /// </summary>
        /// <param name="iControl">The i control.</param>
        public override void OnCheckError(IControl iControl)
        {
            Control control = iControl.ToControl();
            TreeViewUserControl[] all = this.AllNodes.Select(n => n.Page).ToArray();
            // If no page holds the control, there is no jump, and the base handler is still
            // called.
            TreeViewUserControl page = all.FirstOrDefault(p => p != null && p.GetControls().Contains(control));
            if (page != null)
            {
                // Cannot be null, since the page came from a node in AllNodes.
                TreeNode node = this.AllNodes.FirstOrDefault(n => n.Page == page); // get node
                this.Node = node.Name; // make page
            }
            base.OnCheckError(iControl);
        }
        #endregion
    }
}
