/*
 * A control hosted in a tree-view form. It finds that form through FindForm, takes its Parameters
 * from it, and counts as Selected when the form's Node equals this control's Name. When started,
 * it runs OnSelect once with null arguments so subclasses can prepare their selected state.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class TreeViewUserControl : UserControl
    {
        public TreeViewUserControl()
        {

        }
        protected ITreeViewForm Form
        {
            // Null until the control sits in a form that implements ITreeViewForm.
            get { return FindForm() as ITreeViewForm; }
        }

        public Parameters Parameters
        {
            get
            {
                Parameters parameters = null;
                ITreeViewForm form = Form;
                if (form != null)
                {
                    parameters = form.Parameters;
                }
                // Null when no such form hosts the control.
                return parameters;
            }
        }

        /// <summary>
        /// Get whether the user control is selected by the buttons in the tree view
        /// </summary>
        public bool Selected
        { get { return Form.Node == Name; } }

        /// <summary>
        /// For programatic use.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            // Overrides of OnSelect must accept a null argument, because this startup call passes
            // none.
            OnSelect(null);
        }

        public virtual void OnSelect(System.EventArgs e)
        { }

        public virtual void OnCheckedError(IControl iControl)
        { }
    }
}
