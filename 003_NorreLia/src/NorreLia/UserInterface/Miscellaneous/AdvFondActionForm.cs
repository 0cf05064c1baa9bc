using System;
using System.Linq;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Foundation dialog whose action button closes it with OK and leaves the button's key in
    /// PressedKey for the Lisp caller (plan drafting, lift and corner bars). Its bar size and
    /// spacing are saved with the product's settings under the prefix of the dialog.
    /// </summary>
    public class AdvFondActionForm : AdvFondBaseForm
    {
        /// <summary>Key of the action button that closed the dialog; empty otherwise.</summary>
        public string PressedKey = "";

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        protected ComboBox cmb_FondSlabList;
        protected RebarComboBox cmb_BarSize;
        protected DoubleBox dbl_BarDist;
        private Button btn_Action;
        private ButtonOK buttonOK1;
        private ButtonCancel buttonCancel1;

        protected AdvFondActionForm(string prefix, string title, string action)
        {
            DictionaryKey = NorreLia.Application.Valdanex.ProductName.GetStringValue() + "_Setting";
            InitializeComponent();
            Prefix = prefix;
            Text = title;
            btn_Action.Text = action;
            btn_Action.Name = action;
        }

        public override void OnReady()
        {
            base.OnReady();
            cmb_FondSlabList.Values.Clear();
            if (Groups != null)
                cmb_FondSlabList.Values.AddRange(Groups.Keys.ToArray<object>());
        }

        private void btn_Action_Click(object sender, EventArgs e)
        {
            PressedKey = btn_Action.Name;
            // A failed check keeps the dialog open and clears the key again.
            if (!CheckAndSubmit())
                PressedKey = "";
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label { AutoSize = true, Location = new System.Drawing.Point(12, 15), Name = "label1", Text = "Group" };
            this.label2 = new System.Windows.Forms.Label { AutoSize = true, Location = new System.Drawing.Point(12, 45), Name = "label2", Text = "Bar size" };
            this.label3 = new System.Windows.Forms.Label { AutoSize = true, Location = new System.Drawing.Point(12, 75), Name = "label3", Text = "Spacing" };
            this.cmb_FondSlabList = new ComboBox { Location = new System.Drawing.Point(110, 12), Size = new System.Drawing.Size(162, 21), Name = "cmb_FondSlabList", AllowNull = true };
            this.cmb_BarSize = new RebarComboBox { Location = new System.Drawing.Point(110, 42), Size = new System.Drawing.Size(80, 21), Name = "cmb_BarSize", Label = "Bar size" };
            this.dbl_BarDist = new DoubleBox { Location = new System.Drawing.Point(110, 72), Size = new System.Drawing.Size(80, 20), Name = "dbl_BarDist", Label = "Spacing", AllowNegative = false };
            this.btn_Action = new Button { Location = new System.Drawing.Point(12, 110), Size = new System.Drawing.Size(90, 25), Name = "btn_Action", UseVisualStyleBackColor = true };
            this.buttonOK1 = new ButtonOK { Location = new System.Drawing.Point(116, 110), Name = "buttonOK1" };
            this.buttonCancel1 = new ButtonCancel { Location = new System.Drawing.Point(197, 110), Name = "buttonCancel1" };
            this.btn_Action.Click += new System.EventHandler(this.btn_Action_Click);
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 147);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_FondSlabList);
            this.Controls.Add(this.cmb_BarSize);
            this.Controls.Add(this.dbl_BarDist);
            this.Controls.Add(this.btn_Action);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.buttonCancel1);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
