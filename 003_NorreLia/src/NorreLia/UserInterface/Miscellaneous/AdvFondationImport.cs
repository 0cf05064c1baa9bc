using System.Collections.Generic;
using System.Linq;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Import dialog of the advanced foundations (Lisp showAdvFondationImport): the caller's slab
    /// groups to tick; the ticked ones are saved with the product's settings.
    /// </summary>
    public class AdvFondationImport : Form
    {
        public List<string> GroupsNames = new List<string>();

        private System.Windows.Forms.Label label1;
        private CheckedListBox chl_SazeFondImportGroups;
        private ButtonOK buttonOK1;
        private ButtonCancel buttonCancel1;

        public AdvFondationImport()
        {
            DictionaryKey = NorreLia.Application.Valdanex.ProductName.GetStringValue() + "_Setting";
            InitializeComponent();
        }

        public override void OnReady()
        {
            base.OnReady();
            chl_SazeFondImportGroups.Values.Clear();
            chl_SazeFondImportGroups.Values.AddRange(GroupsNames.ToArray<object>());
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label { AutoSize = true, Location = new System.Drawing.Point(12, 12), Name = "label1", Text = "Groups to import" };
            this.chl_SazeFondImportGroups = new CheckedListBox { Location = new System.Drawing.Point(12, 32), Size = new System.Drawing.Size(260, 184), Name = "chl_SazeFondImportGroups", Label = "Groups", CheckOnClick = true };
            this.buttonOK1 = new ButtonOK { Location = new System.Drawing.Point(116, 226), Name = "buttonOK1" };
            this.buttonCancel1 = new ButtonCancel { Location = new System.Drawing.Point(197, 226), Name = "buttonCancel1" };
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chl_SazeFondImportGroups);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.buttonCancel1);
            this.Name = "AdvFondationImport";
            this.Text = "Import Foundations";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
