/*
 * A Windows Forms tree view whose bound value is the Name of the selected node. Reading Value
 * returns that name or null, and writing it selects the first node across the whole tree whose
 * Name matches the value's text. Nodes is replaced by a wrapper collection built over the base
 * collection, and all node enumeration goes through it. Each selection raises PropertyChanged for
 * SelectedNode, then ValueChanged with the new value, and nodes that are not Selectable are
 * refused before selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace NorreLia.UserInterface
{
    public abstract class TreeViewBase :System.Windows.Forms.TreeView, IControl, IBaseControl, INotifyPropertyChanged
    {
        #region Control Property
        [Browsable(false)]
        [DefaultValue(null)]
        public object Value
        {
            get
            {
                // Value only forwards to BindingProperty, so both share one getter and one setter.
                return BindingProperty;
            }
            set
            {
                BindingProperty = value;
            }
        }

        [DefaultValue(null)]
        public object Default { get; set; }

        [DefaultValue(false)]
        public bool AllowNull { get; set; }

        [DefaultValue(true)]
        public bool Bind { get; set; }

        /// <summary>
        /// Always passes here; subclasses can override it to add validation.
        /// </summary>
        public virtual bool Check()
        {
            return true;
        }

        [DefaultValue("")]
        public string Label { get; set; }

        TreeNodeCollection _customNodes;
        /// <summary>
        /// Hides the base Nodes so callers get the wrapper type, but code holding the control as a
        /// plain TreeView still reaches base.Nodes.
        /// </summary>
        public new TreeNodeCollection Nodes
        {
            get { return _customNodes; }
            private set { _customNodes = value; }
        }

        public TreeViewBase()
            : base()
        {
            Default = null;
            Bind = true;
            Label = string.Empty;
            AllowNull = true;
            // The wrapper is created once here over base.Nodes, and GetAllNodes and
            // BindingProperty depend on it being set.
            Nodes = new TreeNodeCollection(base.Nodes);
            // Keeps the selected node highlighted when focus leaves, so the bound value stays
            // visible.
            HideSelection = false;
        }

        #region Event Handlers
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            // Raised after the base handler, so listeners read the new SelectedNode, and Value is
            // already the new node's Name.
            OnPropertyChanged("SelectedNode");
            OnValueChanged(new ValueChangedArgs(this.Value));
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            TreeNode node = e.Node as TreeNode;
            // The as cast yields null for nodes not of this TreeNode type, and those are never
            // canceled here.
            if (node != null && !node.Selectable)
            {
                e.Cancel = true;
            }
            base.OnBeforeSelect(e);
        }
        #endregion Event Handlers
        #endregion Control Property
        #region Public Subs
        public TreeNode[] GetAllNodes()
        {
            List<TreeNode> nodes = new List<TreeNode>();

            // Each root contributes itself and its descendants, flattened into one list.
            Nodes.ToArray().ToList().ForEach(n => nodes.AddRange(n.GetSelfAndDescendants()));
            return nodes.ToArray();
        }

        public void SetPagesTabIndex(int startFrom)
        {
            // With startFrom 5 and three nodes that have pages, those pages get TabIndex 5, 6 and
            // 7 in GetAllNodes order; nodes without a page are skipped and use no number.
            TreeNode[] pagedNodes = this.GetAllNodes().Select(n=>n).Where(n=>n.Page!=null).ToArray();
            for (int i = 0; i < pagedNodes.Length; i++)
            {
                pagedNodes[i].Page.TabIndex = i + startFrom;
            }
        }
        #endregion Public Subs
        #region Binding
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        [Browsable(false)]
        public object BindingProperty
        {
            get
            {
                string val = null;
                if (this.SelectedNode != null)
                {
                    val = this.SelectedNode.Name;
                }
                return val;
            }
            set
            {
                // A null value matches nothing, and when no name matches, the selection is left as
                // it was instead of being cleared; with duplicate names the first in GetAllNodes
                // order wins.
                TreeNode node = this.GetAllNodes().FirstOrDefault(n => value != null && n.Name == value.ToString());
                if (node != null)
                    this.SelectedNode = node;
            }
        }
        #endregion Binding
        #region value change event
        #region ValueChanged event
        public event ValueChangedEventHandler ValueChanged;
        protected virtual void OnValueChanged(ValueChangedArgs e)
        {
            // Nothing happens when no handler is attached.
            if (ValueChanged == null)
                return;
            ValueChanged(this, e);
        }
        #endregion ValueChanged event
        #endregion value change event
        #region Property Changed Event
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// event handler to call when one of properities changed
        /// </summary>
        /// <param name="propertyName">name of the propertity triggered the change.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        protected virtual void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion Property Changed Event
    }
}
