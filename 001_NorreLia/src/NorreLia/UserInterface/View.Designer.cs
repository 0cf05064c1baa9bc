using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class View : Form
    {
        public DataGrid DataGrid;
        private ButtonOK okButton;

        private void InitializeComponent()
        {
            this.DataGrid = new DataGrid();
            this.okButton = new ButtonOK();
            ((System.ComponentModel.ISupportInitialize)this.DataGrid).BeginInit();
            this.SuspendLayout();
            this.DataGrid.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.DataGrid.Location = new System.Drawing.Point(0, 0);
            this.DataGrid.Name = Resources2.Strings.o5WcDVaajB(11320);
            this.DataGrid.Size = new System.Drawing.Size(480, 277);
            this.DataGrid.TabIndex = 0;
            this.okButton.Location = new System.Drawing.Point(393, 283);
            this.okButton.Name = Resources2.Strings.o5WcDVaajB(10988);
            this.okButton.TabIndex = 1;
            this.okButton.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(480, 313);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.DataGrid);
            this.Name = Resources2.Strings.o5WcDVaajB(11340);
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)this.DataGrid).EndInit();
            this.ResumeLayout(false);
        }
    }
}
