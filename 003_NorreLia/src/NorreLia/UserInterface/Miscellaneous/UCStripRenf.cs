/*
 * A WinForms user control that edits the reinforcement of foundation strips for the project's
 * current group. There are two modes: one typical set of longitudinal and crossing bar sizes and
 * spacings applied to every strip, or a separate custom panel. OnReady fills the five rebar combos
 * from the "barscat" list, and OnRun wires enable bindings, sets the caption and loads defaults
 * from Parameters. OnSave writes the typical values into every row of the project's strips table
 * and then calls PutStripsTables, so CurrentProject's table is the state that all these steps
 * share.
 */
using System.Windows.Forms;
using ETABSv1;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCStripRenf : TreeViewUserControl
    {

        FondProject CurrentProject;
        /// <summary>
        /// Maps a group name to the text shown in the caption. OnRun indexes it with
        /// CurrentProject.GroupName, so that key must be present by then or the indexer throws
        /// KeyNotFoundException. The same dictionary is passed to the custom reinforcement form.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Groups = new System.Collections.Generic.Dictionary<string, string>();

        private System.ComponentModel.IContainer components = null;
        private GroupBox grp_strip;
        private Panel panel1;
        private GroupBox grp_typical;
        private DoubleBox dbl_SazeFondMainBarDistBot;
        private RebarComboBox cmb_SazeFondMainBarSizeTop;
        private Label label3;
        private DoubleBox dbl_SazeFondMainBarDistTop;
        private Label label7;
        private Label label5;
        private RebarComboBox cmb_SazeFondMainBarSizeBot;
        private RebarComboBox cmb_SazeFondAddBarSizeBot;
        private Label label4;
        private Label label6;
        private RebarComboBox cmb_SazeFondAddBarSizeTop;
        private GroupBox grp_stirrup;
        private Label label10;
        private DoubleBox dbl_SazeFondLateralDist;
        private RebarComboBox cmb_SazeFondLateralBarSize;
        private Label label17;
        private CheckBox chk_UseLateral;
        private Button btn_reinfPannel;
        private RadioButton rdo_SazeFondCustomReinf;
        private RadioButton rdo_SazeFondTypicalReinf;

        public UCStripRenf(FondProject fondProject)
        {
            InitializeComponent();
            CurrentProject = fondProject;
            Location = new System.Drawing.Point(140, 9);
        }

        public override void OnReady()
        {
            base.OnReady();

            // Clearing before AddRange means a repeated OnReady call does not duplicate entries.
            // All five combos receive the same array.
            cmb_SazeFondAddBarSizeBot.Values.Clear();
            cmb_SazeFondAddBarSizeTop.Values.Clear();
            cmb_SazeFondMainBarSizeBot.Values.Clear();
            cmb_SazeFondMainBarSizeTop.Values.Clear();
            cmb_SazeFondLateralBarSize.Values.Clear();

            var dataArray = (Parameters["barscat"] as Values).ToArray();

            cmb_SazeFondAddBarSizeBot.Values.AddRange(dataArray);
            cmb_SazeFondAddBarSizeTop.Values.AddRange(dataArray);
            cmb_SazeFondMainBarSizeBot.Values.AddRange(dataArray);
            cmb_SazeFondMainBarSizeTop.Values.AddRange(dataArray);
            cmb_SazeFondLateralBarSize.Values.AddRange(dataArray);

        }

        public override void OnRun()
        {
            base.OnRun();

            // The crossing-bar size, its label and its spacing follow chk_UseLateral. The typical
            // groups follow the typical radio, and the panel button follows the custom radio.
            Binder.Bind(cmb_SazeFondLateralBarSize, "enabled", chk_UseLateral);
            Binder.Bind(label17, "enabled", chk_UseLateral);
            Binder.Bind(dbl_SazeFondLateralDist, "enabled", chk_UseLateral);

            Binder.Bind(grp_typical, "enabled", rdo_SazeFondTypicalReinf);
            Binder.Bind(grp_stirrup, "enabled", rdo_SazeFondTypicalReinf);
            Binder.Bind(btn_reinfPannel, "enabled", rdo_SazeFondCustomReinf);

            // For example, a Groups value of "Raft" gives the caption "Raft Reinforcement".
            grp_strip.Text = Groups[CurrentProject.GroupName].ToString() + " Reinforcement";

            // Each default is read from the Parameters key that matches the control name without
            // its prefix.
            rdo_SazeFondCustomReinf.Default = Parameters["SazeFondCustomReinf"].ToBoolean();
            rdo_SazeFondTypicalReinf.Default = Parameters["SazeFondTypicalReinf"].ToBoolean();
            cmb_SazeFondAddBarSizeBot.Default = Parameters["SazeFondAddBarSizeBot"];
            cmb_SazeFondAddBarSizeTop.Default = Parameters["SazeFondAddBarSizeTop"];
            cmb_SazeFondLateralBarSize.Default = Parameters["SazeFondLateralBarSize"];
            cmb_SazeFondMainBarSizeBot.Default = Parameters["SazeFondMainBarSizeBot"];
            cmb_SazeFondMainBarSizeTop.Default = Parameters["SazeFondMainBarSizeTop"];
            dbl_SazeFondLateralDist.Default = Parameters["SazeFondLateralDist"].ToDouble();
            dbl_SazeFondMainBarDistBot.Default = Parameters["SazeFondMainBarDistBot"].ToDouble();
            dbl_SazeFondMainBarDistTop.Default = Parameters["SazeFondMainBarDistTop"].ToDouble();
            chk_UseLateral.Default = Parameters["UseLateral"].ToBoolean();

        }

        private void btn_reinfPannel_Click(object sender, System.EventArgs e)
        {
            if (CurrentProject.GroupName != "")
            {
                AdvFondCustomReinforcement nf = new AdvFondCustomReinforcement(CurrentProject.GroupName);
                nf.cmb_FondSlabList.Enabled = false;
                nf.Groups = Groups;
                nf.Open();
            }
        }

        /// <summary>
        /// Handles Leave for the three DoubleBoxes. The designer gives each a 10 to 35 range with
        /// negatives disallowed. When Check returns false, focus goes back to the box.
        /// </summary>
        private void form_Leave(object sender, System.EventArgs e)
        {
            if (!(sender as DoubleBox).Check())
                (sender as DoubleBox).Focus();
        }

        /// <summary>
        /// Runs only in typical mode and writes the same nine control values into every strip row.
        /// Each row is looked up again by StripID, with single quotes doubled, so A'1 becomes
        /// 'A''1' in the filter. query[0] is the first row with that ID.
        /// </summary>
        private void FormToTable()
        {
            if (rdo_SazeFondTypicalReinf.Checked)
            {

                var dt = CurrentProject.GetStripsTable();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var row = dt.Rows[i];
                    var query = dt.Select("StripID='" + row["StripID"].ToString().Replace("'", "''") + "'");

                    var r = query[0];

                    r.BeginEdit();
                    r["MainBot"] = cmb_SazeFondMainBarSizeBot.Value;
                    r["DistBot"] = dbl_SazeFondMainBarDistBot.Value;
                    r["AddBot"] = cmb_SazeFondAddBarSizeBot.Value;

                    r["MainTop"] = cmb_SazeFondMainBarSizeTop.Value;
                    r["DistTop"] = dbl_SazeFondMainBarDistTop.Value;
                    r["AddTop"] = cmb_SazeFondAddBarSizeTop.Value;

                    r["UseLateral"] = chk_UseLateral.Value;
                    r["LateralDist"] = dbl_SazeFondLateralDist.Value;
                    r["LateralSize"] = cmb_SazeFondLateralBarSize.Value;
                    r.EndEdit();

                }

            }
        }

        /// <summary>
        /// Loads the controls from the first strip row only. An empty table makes Rows[0] throw
        /// IndexOutOfRangeException.
        /// </summary>
        private void TableToForm()
        {
            if (rdo_SazeFondTypicalReinf.Checked)
            {
                var dt = CurrentProject.GetStripsTable();
                var row = dt.Rows[0];
                var query = dt.Select("StripID='" + row["StripID"].ToString().Replace("'", "''") + "'");

                var r = query[0];

                cmb_SazeFondMainBarSizeBot.Value = r["MainBot"];
                dbl_SazeFondMainBarDistBot.Value = r["DistBot"].ToDouble();
                cmb_SazeFondAddBarSizeBot.Value = r["AddBot"];

                cmb_SazeFondMainBarSizeTop.Value = r["MainTop"];
                dbl_SazeFondMainBarDistTop.Value = r["DistTop"].ToDouble();
                cmb_SazeFondAddBarSizeTop.Value = r["AddTop"];

                chk_UseLateral.Value = r["UseLateral"].ToBoolean();
                dbl_SazeFondLateralDist.Value = r["LateralDist"].ToDouble();
                cmb_SazeFondLateralBarSize.Value = r["LateralSize"];
            }
        }

        private void btn_reinfPannel_Click_1(object sender, System.EventArgs e)
        {

            // The custom panel opens only when a group name is set. It is built from the whole
            // project, and its slab list is disabled so it stays on the current group.
            if (!CurrentProject.GroupName.IsEmpty())
            {
                AdvFondCustomReinforcement nfAPnt = new AdvFondCustomReinforcement(CurrentProject);
                nfAPnt.cmb_FondSlabList.Enabled = false;
                nfAPnt.Groups = Groups;
                nfAPnt.Open();
            }

        }

        /// <summary>
        /// FormToTable must run before PutStripsTables, or the typical values would not reach the
        /// stored tables.
        /// </summary>
        public override void OnSave()
        {
            base.OnSave();
            FormToTable();
            CurrentProject.PutStripsTables();

        }

        private void rdo_SazeFondCustomReinf_CheckedChanged(object sender, System.EventArgs e)
        {

            if (rdo_SazeFondCustomReinf.Checked)
            {
                // Calls GetStripsTable with true when custom mode is chosen. The returned table is
                // not kept here.
                CurrentProject.GetStripsTable(true);
            }
        }

        private void rdo_SazeFondTypicalReinf_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdo_SazeFondTypicalReinf.Checked)
            {
                // Choosing typical mode at once writes the current control values into every strip
                // row, replacing per-strip values already in the table.
                FormToTable();

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each input's Tag matches the strips-table column that FormToTable writes it to, such as
        /// MainBot or LateralDist. The button's Click is wired to btn_reinfPannel_Click_1, and the
        /// three DoubleBoxes' Leave is wired to form_Leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_strip = new GroupBox();
            this.panel1 = new Panel();
            this.grp_typical = new GroupBox();
            this.dbl_SazeFondMainBarDistBot = new DoubleBox();
            this.cmb_SazeFondMainBarSizeTop = new RebarComboBox();
            this.label3 = new Label();
            this.dbl_SazeFondMainBarDistTop = new DoubleBox();
            this.label7 = new Label();
            this.label5 = new Label();
            this.cmb_SazeFondMainBarSizeBot = new RebarComboBox();
            this.cmb_SazeFondAddBarSizeBot = new RebarComboBox();
            this.label4 = new Label();
            this.label6 = new Label();
            this.cmb_SazeFondAddBarSizeTop = new RebarComboBox();
            this.grp_stirrup = new GroupBox();
            this.label10 = new Label();
            this.dbl_SazeFondLateralDist = new DoubleBox();
            this.cmb_SazeFondLateralBarSize = new RebarComboBox();
            this.label17 = new Label();
            this.chk_UseLateral = new CheckBox();
            this.btn_reinfPannel = new Button();
            this.rdo_SazeFondCustomReinf = new RadioButton();
            this.rdo_SazeFondTypicalReinf = new RadioButton();
            this.grp_strip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grp_typical.SuspendLayout();
            this.grp_stirrup.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_strip
            // 
            this.grp_strip.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.grp_strip.Controls.Add(this.panel1);
            this.grp_strip.ForeColor = System.Drawing.Color.Navy;
            this.grp_strip.Location = new System.Drawing.Point(3, 3);
            this.grp_strip.Name = "grp_strip";
            this.grp_strip.Size = new System.Drawing.Size(441, 320);
            this.grp_strip.TabIndex = 1;
            this.grp_strip.TabStop = false;
            this.grp_strip.Text = "Strips Reinforcement";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.grp_typical);
            this.panel1.Controls.Add(this.grp_stirrup);
            this.panel1.Controls.Add(this.btn_reinfPannel);
            this.panel1.Controls.Add(this.rdo_SazeFondCustomReinf);
            this.panel1.Controls.Add(this.rdo_SazeFondTypicalReinf);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(429, 295);
            this.panel1.TabIndex = 1;
            // 
            // grp_typical
            // 
            this.grp_typical.Controls.Add(this.dbl_SazeFondMainBarDistBot);
            this.grp_typical.Controls.Add(this.cmb_SazeFondMainBarSizeTop);
            this.grp_typical.Controls.Add(this.label3);
            this.grp_typical.Controls.Add(this.dbl_SazeFondMainBarDistTop);
            this.grp_typical.Controls.Add(this.label7);
            this.grp_typical.Controls.Add(this.label5);
            this.grp_typical.Controls.Add(this.cmb_SazeFondMainBarSizeBot);
            this.grp_typical.Controls.Add(this.cmb_SazeFondAddBarSizeBot);
            this.grp_typical.Controls.Add(this.label4);
            this.grp_typical.Controls.Add(this.label6);
            this.grp_typical.Controls.Add(this.cmb_SazeFondAddBarSizeTop);
            this.grp_typical.Location = new System.Drawing.Point(91, 35);
            this.grp_typical.Name = "grp_typical";
            this.grp_typical.Size = new System.Drawing.Size(324, 109);
            this.grp_typical.TabIndex = 9;
            this.grp_typical.TabStop = false;
            this.grp_typical.Text = "Longitudinal";
            // 
            // dbl_SazeFondMainBarDistBot
            // 
            this.dbl_SazeFondMainBarDistBot.AllowNegative = false;
            this.dbl_SazeFondMainBarDistBot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dbl_SazeFondMainBarDistBot.ForeColor = System.Drawing.Color.Black;
            this.dbl_SazeFondMainBarDistBot.Label = "Bottom Distance";
            this.dbl_SazeFondMainBarDistBot.Location = new System.Drawing.Point(152, 72);
            this.dbl_SazeFondMainBarDistBot.Maximum = 35D;
            this.dbl_SazeFondMainBarDistBot.Minimum = 10D;
            this.dbl_SazeFondMainBarDistBot.Name = "dbl_SazeFondMainBarDistBot";
            this.dbl_SazeFondMainBarDistBot.Size = new System.Drawing.Size(70, 20);
            this.dbl_SazeFondMainBarDistBot.TabIndex = 4;
            this.dbl_SazeFondMainBarDistBot.Tag = "DistBot";
            this.dbl_SazeFondMainBarDistBot.Leave += new System.EventHandler(this.form_Leave);
            // 
            // cmb_SazeFondMainBarSizeTop
            // 
            this.cmb_SazeFondMainBarSizeTop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFondMainBarSizeTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmb_SazeFondMainBarSizeTop.ForeColor = System.Drawing.Color.Black;
            this.cmb_SazeFondMainBarSizeTop.FormattingEnabled = true;
            this.cmb_SazeFondMainBarSizeTop.Location = new System.Drawing.Point(69, 45);
            this.cmb_SazeFondMainBarSizeTop.Name = "cmb_SazeFondMainBarSizeTop";
            this.cmb_SazeFondMainBarSizeTop.Size = new System.Drawing.Size(70, 21);
            this.cmb_SazeFondMainBarSizeTop.TabIndex = 0;
            this.cmb_SazeFondMainBarSizeTop.Tag = "MainTop";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(73, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 17);
            this.label3.Text = "Main rebar";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // dbl_SazeFondMainBarDistTop
            // 
            this.dbl_SazeFondMainBarDistTop.AllowNegative = false;
            this.dbl_SazeFondMainBarDistTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dbl_SazeFondMainBarDistTop.ForeColor = System.Drawing.Color.Black;
            this.dbl_SazeFondMainBarDistTop.Label = "Top Distance";
            this.dbl_SazeFondMainBarDistTop.Location = new System.Drawing.Point(152, 45);
            this.dbl_SazeFondMainBarDistTop.Maximum = 35D;
            this.dbl_SazeFondMainBarDistTop.Minimum = 10D;
            this.dbl_SazeFondMainBarDistTop.Name = "dbl_SazeFondMainBarDistTop";
            this.dbl_SazeFondMainBarDistTop.Size = new System.Drawing.Size(70, 20);
            this.dbl_SazeFondMainBarDistTop.TabIndex = 1;
            this.dbl_SazeFondMainBarDistTop.Tag = "DistTop";
            this.dbl_SazeFondMainBarDistTop.Leave += new System.EventHandler(this.form_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(12, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 17);
            this.label7.Text = "Bottom";
            this.label7.UseCompatibleTextRendering = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(242, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 17);
            this.label5.Text = "Added rebar";
            this.label5.UseCompatibleTextRendering = true;
            // 
            // cmb_SazeFondMainBarSizeBot
            // 
            this.cmb_SazeFondMainBarSizeBot.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFondMainBarSizeBot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmb_SazeFondMainBarSizeBot.ForeColor = System.Drawing.Color.Black;
            this.cmb_SazeFondMainBarSizeBot.FormattingEnabled = true;
            this.cmb_SazeFondMainBarSizeBot.Location = new System.Drawing.Point(69, 72);
            this.cmb_SazeFondMainBarSizeBot.Name = "cmb_SazeFondMainBarSizeBot";
            this.cmb_SazeFondMainBarSizeBot.Size = new System.Drawing.Size(70, 21);
            this.cmb_SazeFondMainBarSizeBot.TabIndex = 3;
            this.cmb_SazeFondMainBarSizeBot.Tag = "MainBot";
            // 
            // cmb_SazeFondAddBarSizeBot
            // 
            this.cmb_SazeFondAddBarSizeBot.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFondAddBarSizeBot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmb_SazeFondAddBarSizeBot.ForeColor = System.Drawing.Color.Black;
            this.cmb_SazeFondAddBarSizeBot.FormattingEnabled = true;
            this.cmb_SazeFondAddBarSizeBot.Location = new System.Drawing.Point(240, 72);
            this.cmb_SazeFondAddBarSizeBot.Name = "cmb_SazeFondAddBarSizeBot";
            this.cmb_SazeFondAddBarSizeBot.Size = new System.Drawing.Size(70, 21);
            this.cmb_SazeFondAddBarSizeBot.TabIndex = 5;
            this.cmb_SazeFondAddBarSizeBot.Tag = "AddBot";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(149, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 17);
            this.label4.Text = "Distance (cm)";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(12, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 17);
            this.label6.Text = "Top";
            this.label6.UseCompatibleTextRendering = true;
            // 
            // cmb_SazeFondAddBarSizeTop
            // 
            this.cmb_SazeFondAddBarSizeTop.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFondAddBarSizeTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmb_SazeFondAddBarSizeTop.ForeColor = System.Drawing.Color.Black;
            this.cmb_SazeFondAddBarSizeTop.FormattingEnabled = true;
            this.cmb_SazeFondAddBarSizeTop.Location = new System.Drawing.Point(240, 45);
            this.cmb_SazeFondAddBarSizeTop.Name = "cmb_SazeFondAddBarSizeTop";
            this.cmb_SazeFondAddBarSizeTop.Size = new System.Drawing.Size(70, 21);
            this.cmb_SazeFondAddBarSizeTop.TabIndex = 2;
            this.cmb_SazeFondAddBarSizeTop.Tag = "AddTop";
            // 
            // grp_stirrup
            // 
            this.grp_stirrup.Controls.Add(this.label10);
            this.grp_stirrup.Controls.Add(this.dbl_SazeFondLateralDist);
            this.grp_stirrup.Controls.Add(this.cmb_SazeFondLateralBarSize);
            this.grp_stirrup.Controls.Add(this.label17);
            this.grp_stirrup.Controls.Add(this.chk_UseLateral);
            this.grp_stirrup.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_stirrup.ForeColor = System.Drawing.Color.Black;
            this.grp_stirrup.Location = new System.Drawing.Point(90, 144);
            this.grp_stirrup.Name = "grp_stirrup";
            this.grp_stirrup.Size = new System.Drawing.Size(325, 105);
            this.grp_stirrup.TabIndex = 6;
            this.grp_stirrup.TabStop = false;
            this.grp_stirrup.Text = "Crossing Rebar";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(77, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(74, 17);
            this.label10.Text = "Distance (cm)";
            this.label10.UseCompatibleTextRendering = true;
            // 
            // dbl_SazeFondLateralDist
            // 
            this.dbl_SazeFondLateralDist.AllowNegative = false;
            this.dbl_SazeFondLateralDist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbl_SazeFondLateralDist.ForeColor = System.Drawing.Color.Black;
            this.dbl_SazeFondLateralDist.Label = "Stirrups Distance";
            this.dbl_SazeFondLateralDist.Location = new System.Drawing.Point(241, 73);
            this.dbl_SazeFondLateralDist.Maximum = 35D;
            this.dbl_SazeFondLateralDist.Minimum = 10D;
            this.dbl_SazeFondLateralDist.Name = "dbl_SazeFondLateralDist";
            this.dbl_SazeFondLateralDist.Size = new System.Drawing.Size(70, 20);
            this.dbl_SazeFondLateralDist.TabIndex = 2;
            this.dbl_SazeFondLateralDist.Tag = "LateralDist";
            this.dbl_SazeFondLateralDist.Leave += new System.EventHandler(this.form_Leave);
            // 
            // cmb_SazeFondLateralBarSize
            // 
            this.cmb_SazeFondLateralBarSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFondLateralBarSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_SazeFondLateralBarSize.ForeColor = System.Drawing.Color.Black;
            this.cmb_SazeFondLateralBarSize.FormattingEnabled = true;
            this.cmb_SazeFondLateralBarSize.Location = new System.Drawing.Point(241, 46);
            this.cmb_SazeFondLateralBarSize.Name = "cmb_SazeFondLateralBarSize";
            this.cmb_SazeFondLateralBarSize.Size = new System.Drawing.Size(70, 21);
            this.cmb_SazeFondLateralBarSize.TabIndex = 1;
            this.cmb_SazeFondLateralBarSize.Tag = "LateralSize";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(76, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 17);
            this.label17.Text = "Rebar Size";
            this.label17.UseCompatibleTextRendering = true;
            // 
            // chk_UseLateral
            // 
            this.chk_UseLateral.AllowNull = true;
            this.chk_UseLateral.AutoSize = true;
            this.chk_UseLateral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chk_UseLateral.ForeColor = System.Drawing.Color.Black;
            this.chk_UseLateral.Location = new System.Drawing.Point(13, 25);
            this.chk_UseLateral.Name = "chk_UseLateral";
            this.chk_UseLateral.Size = new System.Drawing.Size(118, 18);
            this.chk_UseLateral.TabIndex = 0;
            this.chk_UseLateral.Tag = "UseLateral";
            this.chk_UseLateral.Text = "Use crossing rebar";
            this.chk_UseLateral.UseCompatibleTextRendering = true;
            this.chk_UseLateral.UseVisualStyleBackColor = true;
            // 
            // btn_reinfPannel
            // 
            this.btn_reinfPannel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btn_reinfPannel.Location = new System.Drawing.Point(254, 261);
            this.btn_reinfPannel.Name = "btn_reinfPannel";
            this.btn_reinfPannel.Size = new System.Drawing.Size(161, 23);
            this.btn_reinfPannel.TabIndex = 7;
            this.btn_reinfPannel.Text = "Strips Reinforcement Panel";
            this.btn_reinfPannel.UseVisualStyleBackColor = true;
            this.btn_reinfPannel.Click += new System.EventHandler(this.btn_reinfPannel_Click_1);
            // 
            // rdo_SazeFondCustomReinf
            // 
            this.rdo_SazeFondCustomReinf.AllowNull = true;
            this.rdo_SazeFondCustomReinf.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.rdo_SazeFondCustomReinf.AutoSize = true;
            this.rdo_SazeFondCustomReinf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdo_SazeFondCustomReinf.Location = new System.Drawing.Point(9, 266);
            this.rdo_SazeFondCustomReinf.Name = "rdo_SazeFondCustomReinf";
            this.rdo_SazeFondCustomReinf.Size = new System.Drawing.Size(142, 18);
            this.rdo_SazeFondCustomReinf.TabIndex = 1;
            this.rdo_SazeFondCustomReinf.TabStop = true;
            this.rdo_SazeFondCustomReinf.Text = "Custom Reinforcement";
            this.rdo_SazeFondCustomReinf.UseCompatibleTextRendering = true;
            this.rdo_SazeFondCustomReinf.UseVisualStyleBackColor = true;
            this.rdo_SazeFondCustomReinf.CheckedChanged += new System.EventHandler(this.rdo_SazeFondCustomReinf_CheckedChanged);
            // 
            // rdo_SazeFondTypicalReinf
            // 
            this.rdo_SazeFondTypicalReinf.AllowNull = true;
            this.rdo_SazeFondTypicalReinf.AutoSize = true;
            this.rdo_SazeFondTypicalReinf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdo_SazeFondTypicalReinf.Location = new System.Drawing.Point(9, 9);
            this.rdo_SazeFondTypicalReinf.Name = "rdo_SazeFondTypicalReinf";
            this.rdo_SazeFondTypicalReinf.Size = new System.Drawing.Size(184, 18);
            this.rdo_SazeFondTypicalReinf.TabIndex = 0;
            this.rdo_SazeFondTypicalReinf.TabStop = true;
            this.rdo_SazeFondTypicalReinf.Text = "Typical Uniform Reinforcement";
            this.rdo_SazeFondTypicalReinf.UseCompatibleTextRendering = true;
            this.rdo_SazeFondTypicalReinf.UseVisualStyleBackColor = true;
            this.rdo_SazeFondTypicalReinf.CheckedChanged += new System.EventHandler(this.rdo_SazeFondTypicalReinf_CheckedChanged);
            // 
            // UCStripRenf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grp_strip);
            this.Name = "UCStripRenf";
            this.Size = new System.Drawing.Size(450, 328);
            this.grp_strip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp_typical.ResumeLayout(false);
            this.grp_typical.PerformLayout();
            this.grp_stirrup.ResumeLayout(false);
            this.grp_stirrup.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
