/*
 * Shows a DataGrid, anchored to all four edges so it resizes with the window, above a single OK
 * button, and turns off SaveOnSubmit once the designer layout is built.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class View : Form
    {
        public View()
        {
            this.InitializeComponent();
            this.SaveOnSubmit = false;
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid = new DataGrid();
            this.btnOK = new ButtonOK();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            this.SuspendLayout();
            this.DataGrid.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.DataGrid.Location = new System.Drawing.Point(0, 0);
            this.DataGrid.Name = "DataGrid";
            this.DataGrid.Size = new System.Drawing.Size(480, 277);
            this.DataGrid.TabIndex = 0;
            this.btnOK.Location = new System.Drawing.Point(393, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 313);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.DataGrid);
            this.Name = "View";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            this.ResumeLayout(false);
        }
        public DataGrid DataGrid;
        private ButtonOK btnOK;
        #endregion
    }
}
