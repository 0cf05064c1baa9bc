using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Edits the reinforcement of the selected strips: the top and bottom main bar, its spacing and
    /// the added bar, and the lateral bar. The caller reads TopBars, BotBars and Lateral back after
    /// OK.
    /// </summary>
    public class AdvFondStripReinfEdit : Form
    {
        public StripReinforcement TopBars { get; set; }
        public StripReinforcement BotBars { get; set; }
        public StripLateralReinf Lateral { get; set; }

        private System.Windows.Forms.GroupBox grp_top;
        private System.Windows.Forms.GroupBox grp_bot;
        private System.Windows.Forms.GroupBox grp_lateral;
        private RebarComboBox cmb_TopMainBarSize;
        private DoubleBox dbl_TopMainBarDist;
        private RebarComboBox cmb_TopAddBarSize;
        private RebarComboBox cmb_BotMainBarSize;
        private DoubleBox dbl_BotMainBarDist;
        private RebarComboBox cmb_BotAddBarSize;
        private CheckBox chk_UseLateral;
        private RebarComboBox cmb_LateralBarSize;
        private DoubleBox dbl_LateralDist;
        private ButtonOK buttonOK1;
        private ButtonCancel buttonCancel1;

        public AdvFondStripReinfEdit()
        {
            DictionaryKey = "AdvFondStripReinfEdit";
            InitializeComponent();
        }

        /// <summary>
        /// The strips' own values replace whatever the last session left on the controls.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();
            if (TopBars != null)
            {
                cmb_TopMainBarSize.Value = TopBars.MainBarSize;
                dbl_TopMainBarDist.Value = TopBars.MainBarDistance;
                cmb_TopAddBarSize.Value = TopBars.AddBarSize;
            }
            if (BotBars != null)
            {
                cmb_BotMainBarSize.Value = BotBars.MainBarSize;
                dbl_BotMainBarDist.Value = BotBars.MainBarDistance;
                cmb_BotAddBarSize.Value = BotBars.AddBarSize;
            }
            if (Lateral != null)
            {
                chk_UseLateral.Value = Lateral.UseLateral;
                cmb_LateralBarSize.Value = Lateral.BarSize;
                dbl_LateralDist.Value = Lateral.Distance;
            }
        }

        public override void OnSave()
        {
            TopBars = new StripReinforcement(cmb_TopMainBarSize.Value?.ToString(), dbl_TopMainBarDist.Value, cmb_TopAddBarSize.Value?.ToString());
            BotBars = new StripReinforcement(cmb_BotMainBarSize.Value?.ToString(), dbl_BotMainBarDist.Value, cmb_BotAddBarSize.Value?.ToString());
            Lateral = new StripLateralReinf(cmb_LateralBarSize.Value?.ToString(), dbl_LateralDist.Value, chk_UseLateral.Value);
            base.OnSave();
        }

        private static System.Windows.Forms.Label AddRow(System.Windows.Forms.GroupBox group, string text, Control control, int row)
        {
            var label = new System.Windows.Forms.Label { AutoSize = true, Text = text, Location = new System.Drawing.Point(10, 24 + row * 27) };
            control.Location = new System.Drawing.Point(130, 20 + row * 27);
            control.Size = new System.Drawing.Size(80, 21);
            group.Controls.Add(label);
            group.Controls.Add(control);
            return label;
        }

        private void InitializeComponent()
        {
            this.grp_top = new System.Windows.Forms.GroupBox { Text = "Top", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(225, 105), Name = "grp_top" };
            this.grp_bot = new System.Windows.Forms.GroupBox { Text = "Bottom", Location = new System.Drawing.Point(243, 12), Size = new System.Drawing.Size(225, 105), Name = "grp_bot" };
            this.grp_lateral = new System.Windows.Forms.GroupBox { Text = "Lateral", Location = new System.Drawing.Point(12, 123), Size = new System.Drawing.Size(456, 105), Name = "grp_lateral" };
            this.cmb_TopMainBarSize = new RebarComboBox { Name = "cmb_TopMainBarSize", Label = "Top main bar" };
            this.dbl_TopMainBarDist = new DoubleBox { Name = "dbl_TopMainBarDist", Label = "Top bar spacing", AllowNegative = false };
            this.cmb_TopAddBarSize = new RebarComboBox { Name = "cmb_TopAddBarSize", Label = "Top added bar", AllowNull = true };
            this.cmb_BotMainBarSize = new RebarComboBox { Name = "cmb_BotMainBarSize", Label = "Bottom main bar" };
            this.dbl_BotMainBarDist = new DoubleBox { Name = "dbl_BotMainBarDist", Label = "Bottom bar spacing", AllowNegative = false };
            this.cmb_BotAddBarSize = new RebarComboBox { Name = "cmb_BotAddBarSize", Label = "Bottom added bar", AllowNull = true };
            this.chk_UseLateral = new CheckBox { Name = "chk_UseLateral", Text = "Lateral bars", AutoSize = true, AllowNull = true };
            this.cmb_LateralBarSize = new RebarComboBox { Name = "cmb_LateralBarSize", Label = "Lateral bar", AllowNull = true };
            this.dbl_LateralDist = new DoubleBox { Name = "dbl_LateralDist", Label = "Lateral bar spacing", AllowNegative = false, AllowNull = true };
            this.buttonOK1 = new ButtonOK { Name = "buttonOK1", Location = new System.Drawing.Point(312, 236) };
            this.buttonCancel1 = new ButtonCancel { Name = "buttonCancel1", Location = new System.Drawing.Point(393, 236) };
            this.SuspendLayout();
            AddRow(grp_top, "Main bar", cmb_TopMainBarSize, 0);
            AddRow(grp_top, "Spacing", dbl_TopMainBarDist, 1);
            AddRow(grp_top, "Added bar", cmb_TopAddBarSize, 2);
            AddRow(grp_bot, "Main bar", cmb_BotMainBarSize, 0);
            AddRow(grp_bot, "Spacing", dbl_BotMainBarDist, 1);
            AddRow(grp_bot, "Added bar", cmb_BotAddBarSize, 2);
            chk_UseLateral.Location = new System.Drawing.Point(10, 22);
            grp_lateral.Controls.Add(chk_UseLateral);
            AddRow(grp_lateral, "Bar", cmb_LateralBarSize, 1);
            AddRow(grp_lateral, "Spacing", dbl_LateralDist, 2);
            this.ClientSize = new System.Drawing.Size(480, 270);
            this.Controls.Add(this.grp_top);
            this.Controls.Add(this.grp_bot);
            this.Controls.Add(this.grp_lateral);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.buttonCancel1);
            this.Name = "AdvFondStripReinfEdit";
            this.Text = "Strip Reinforcement";
            this.ResumeLayout(false);
        }
    }
}
