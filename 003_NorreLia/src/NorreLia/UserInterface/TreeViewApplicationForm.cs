using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace NorreLia.UserInterface
{
    public class TreeViewApplicationForm : Form, ITreeViewForm
    {
        #region Private Fields

        TreeNode[] allNodes; // all tree node that has pages

        #endregion

        #region Public Constructor

        public TreeViewApplicationForm()
        {
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Start the program.
        /// </summary>
        public override void OnStart()
        {
            // Pages must be collected before base start runs. Until then AllNodes is null, and
            // Node, Pages and OnCheckError throw.
            this.InitializePages();
            base.OnStart();
        }

        /// <summary>
        /// Initialize all the Pages.
        /// </summary>
        public void InitializePages()
        {
            // Rebuilt on every call. OfType drops any returned element that is not a TreeNode.
            this.AllNodes = this.TreeView.GetAllNodes().OfType<TreeNode>().ToArray(); // get all nodes

            // The Contains test means a repeated call adds only pages not already on the form.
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
            // A new array is built on each get, in AllNodes order.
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
                // Null when there is no tree view or nothing is selected.
                string value = null;
                if (this.TreeView != null && this.TreeView.SelectedNode != null)
                    value = this.TreeView.SelectedNode.Name;
                return value;
            }
            set
            {
                // All pages lose their tab stop first. If no name matches, including null, they
                // all stay off and nothing else changes.
                this.AllNodes.Where(n => n.Page != null).ToList().ForEach(n => n.Page.TabStop = false); // set all panels to tabstop = false
                // With duplicate names, the first node wins.
                TreeNode selectedNode = this.AllNodes.FirstOrDefault(n => n.Name == value); // get the selceted panel
                if (selectedNode != null)
                {
                    TreeViewUserControl page = selectedNode.Page;
                    page.OnSelect(new System.EventArgs()); // bring up selected page
                    page.Visible = true;
                    page.TabStop = true;
                    // Other pages are not hidden. The selected page is raised above them in
                    // z-order.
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
            // A control on no page leaves the current page shown, but the base handler still runs.
            TreeViewUserControl page = all.FirstOrDefault(p => p != null && p.GetControls().Contains(control));
            if (page != null)
            {
                // This is never null, because the page was taken from AllNodes.
                TreeNode node = this.AllNodes.FirstOrDefault(n => n.Page == page); // get node
                this.Node = node.Name; // make page
            }
            base.OnCheckError(iControl);
        }

        #endregion
    }
}
