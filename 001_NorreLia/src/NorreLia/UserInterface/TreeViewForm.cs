/*
 * Shows one page per tree node and switches among them by node name. On start it gathers all nodes
 * of its TreeView and adds each node's page to the form's Controls. Setting Node then shows and
 * binds the matching page. OnCheckError finds the page holding a failing control and selects its
 * node before the base handling runs. InitializePages must run before Pages, the Node setter or
 * OnCheckError, since they read _Nodes, which is null until then.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.UserInterface
{
    public class TreeViewForm : FormBase, ITreeViewForm
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeNode[] _Nodes = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeView treeView = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TreeViewForm() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStart()
        {
            // Runs before base.OnStart so _Nodes is filled and the pages are child controls by the
            // time base start-up runs.
            this.InitializePages();
            base.OnStart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializePages()
        {
            this._Nodes = this.TreeView.GetAllNodes().OfType<TreeNode>().ToArray();
            // Only pages not yet in Controls are added, so a second call adds no page twice.
            this._Nodes.Where(n => !Controls.Contains(n.Page)).ToList().ForEach(n => Controls.Add(n.Page));
        }

        public TreeViewUserControl[] Pages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The cast throws if a node's page is not a TreeViewUserControl.
                return this._Nodes.Select(n => (TreeViewUserControl)n.Page).ToArray();
            }
        }

        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TreeView TreeView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.treeView;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                this.treeView = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        [Browsable(false)]
        public string Node
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result = null;
                // Null when no tree is set or nothing is selected.
                if (this.TreeView != null && this.TreeView.SelectedNode != null)
                {
                    result = (string)this.TreeView.SelectedNode.Name;
                }
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // TabStop is cleared on every page first, so only the selected page stays in the
                // tab order; an unknown name leaves none in it.
                this._Nodes.Where(n => n.Page != null).ToList().ForEach(n => n.Page.TabStop = false);
                TreeNode node = this._Nodes.FirstOrDefault(n => (string)n.Name == value);
                if (node != null)
                {
                    TreeViewUserControl page = (TreeViewUserControl)node.Page;
                    page.OnSelect(new EventArgs());
                    page.Visible = true;
                    page.TabStop = true;
                    page.BringToFront();
                    // The tree's value is kept in step with the shown page, and Parameters is
                    // bound only after the page is visible.
                    TreeView.Value = (string)node.Name;
                    this.Parameters.Bind(page);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnCheckError(IControl iControl)
        {
            Control c = ((IControl)iControl).ToControl();
            TreeViewUserControl[] pages = this._Nodes.Select(n => (TreeViewUserControl)n.Page).ToArray();
            // Null pages are skipped, and a control found on no page leaves the current selection
            // unchanged.
            TreeViewUserControl page = pages.FirstOrDefault(p => p != null && p.GetControls().Contains(c));
            if (page != null)
            {
                TreeNode node = this._Nodes.FirstOrDefault(n => n.Page == page);
                // Going through the Node setter brings that page to the front, so the control in
                // error is on screen before base.OnCheckError runs.
                this.Node = (string)node.Name;
            }
            base.OnCheckError(iControl);
        }
    };
}
