/*
 * Dialog that shows a SelectGrid above OK and Cancel buttons, where each of four extra buttons
 * passes its click to the matching SelectGrid check or uncheck method.
 */
using System;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public partial class SelectForm : FormBase
    {
        #region Public Constructor

        public SelectForm()
        {
            // Left null here, so the designer's Dispose override skips disposing the components
            // container.
            this.components = null;
            this.InitializeComponent();
            this.ShowIcon = false;
            this.CloseOnSubmit = true;
        }


        #endregion

        #region Events

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            this.SelectGrid.CheckAll();
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            this.SelectGrid.UnCheckAll();
        }

        private void btnCheckSelected_Click(object sender, EventArgs e)
        {
            this.SelectGrid.CheckSelected();
        }

        private void btnUncheckSelected_Click(object sender, EventArgs e)
        {
            this.SelectGrid.UncheckSelected();
        }

        #endregion
    }
}
