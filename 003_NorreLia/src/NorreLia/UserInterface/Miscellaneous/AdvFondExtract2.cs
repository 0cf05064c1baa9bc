/*
 * Edits and stores the reinforcement for slab groups, where a group key is picked from a list or
 * from a drawing object's extended data. Selecting a group reloads that group's saved radio choice
 * from Parameters. It also finds or creates a cached FondProject for the group and fills the
 * typical reinforcement controls from the project's strips table. Apply, Submit and Extract push
 * the typical values into every strip row of the current project when typical mode is on, then
 * write each cached project's table. The caller must fill Groups before OnReady, because the group
 * list is built from its keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;
using NorreLia.Application;
using NorreLia.Data;
using Color = System.Drawing.Color;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Dialog for one session of slab-group reinforcement. Edits to several groups stay in memory
    /// in AllProjects until one of the write paths runs.
    /// </summary>
    public class AdvFondExtract2 : Form
    {
        /// <summary>
        /// The constructor clears the static PressedKey, so a new dialog never reports a key
        /// pressed in an earlier one.
        /// </summary>
        public AdvFondExtract2()
        {
            subNodeColor = Color.FromArgb(20, 20, 20);
            titleNodeColor = Color.Black;
            DictionaryKey = Valdanex.ProductName.GetStringValue() + "_Setting";
            PressedKey = "";

            InitializeComponent();
        }

        private Color subNodeColor, titleNodeColor;
        private string initNode = "";
        /// <summary>
        /// Project of the group selected in cmb_FondSlabList; it stays null until a group has been
        /// selected.
        /// </summary>
        private FondProject CurrentProject;
        /// <summary>
        /// Cache holding one FondProject per group name, created the first time a group is
        /// selected, so that Apply and Extract can write every visited group together.
        /// </summary>
        private List<FondProject> AllProjects = new List<FondProject>();


        /// <summary>
        /// Static, so the value is still readable after the form is gone; it is "Extract" only
        /// after a successful Extract, otherwise empty.
        /// </summary>
        public static string PressedKey;
        /// <summary>
        /// Maps group key to display title; the key fills the slab list and the value is shown in
        /// txt_slabTitles. The same dictionary object is handed to the custom reinforcement form.
        /// </summary>
        public Dictionary<string, string> Groups = new Dictionary<string, string>();

        public override void OnReady()
        {
            base.OnReady();
            // Lists are cleared first so that a repeated OnReady does not duplicate entries.
            cmb_QuarelixFondAddBarSizeBot.Values.Clear();
            cmb_QuarelixFondAddBarSizeTop.Values.Clear();
            cmb_QuarelixFondMainBarSizeBot.Values.Clear();
            cmb_QuarelixFondMainBarSizeTop.Values.Clear();
            cmb_QuarelixFondLateralBarSize.Values.Clear();
            cmb_QuarelixFondLiftBarSize.Values.Clear();
            cmb_QuarelixFondWallBarSize.Values.Clear();
            cmb_FondSlabList.Values.Clear();

            // The same bar catalogue array feeds all seven bar-size combos.
            var barList = (this.Parameters["barscat"] as Values).ToArray();
            cmb_FondSlabList.Values.AddRange(Groups.Keys.ToArray());
            cmb_QuarelixFondAddBarSizeBot.Values.AddRange(barList);
            cmb_QuarelixFondAddBarSizeTop.Values.AddRange(barList);
            cmb_QuarelixFondMainBarSizeBot.Values.AddRange(barList);
            cmb_QuarelixFondMainBarSizeTop.Values.AddRange(barList);
            cmb_QuarelixFondLateralBarSize.Values.AddRange(barList);
            cmb_QuarelixFondLiftBarSize.Values.AddRange(barList);
            cmb_QuarelixFondWallBarSize.Values.AddRange(barList);

        }
        public override void OnRun()
        {
            base.OnRun();
            // The lateral size, its label and its distance follow the lateral checkbox, and the
            // typical groups follow the typical radio. The custom panel button is enabled only
            // while the custom radio is chosen.
            Binder.Bind(cmb_QuarelixFondLateralBarSize, "enabled", chk_UseLateral);
            Binder.Bind(label17, "enabled", chk_UseLateral);
            Binder.Bind(dbl_QuarelixFondLateralDist, "enabled", chk_UseLateral);

            Binder.Bind(grp_typical, "enabled", rdo_QuarelixFondTypicalReinf);
            Binder.Bind(grp_stirrup, "enabled", rdo_QuarelixFondTypicalReinf);

            Binder.Bind(btn_reinfPannel, "enabled", rdo_QuarelixFondCustomReinf);

            // These unprefixed values are the fallbacks used by ParametersToForm for groups with
            // no stored choice; they are set before keymode so that the fallback is ready.
            rdo_QuarelixFondCustomReinf.Default = this.Parameters["QuarelixFondCustomReinf"].ToBoolean();
            rdo_QuarelixFondTypicalReinf.Default = this.Parameters["QuarelixFondTypicalReinf"].ToBoolean();

            keymode();
        }
        public override void OnSubmit()
        {
            base.OnSubmit();
            ApplyToProjects();
        }

        private void btn_reinfPannel_Click(object sender, EventArgs e)
        {
            if (cmb_FondSlabList.Value != null)
            {
                // The child form is opened for the selected group and its own group list is
                // locked, so it edits only that group.
                var frm = new AdvFondCustomReinforcement(cmb_FondSlabList.Value.ToString());
                frm.cmb_FondSlabList.Enabled = false;
                frm.Groups = Groups;
                frm.Open();
            }
        }
        private void btn_SelectonScreen_Click(object sender, EventArgs e)
        {
            // The dialog is hidden during the drawing pick and shown again whatever the prompt
            // status.
            Hide();
            // Only objects carrying extended data whose app name matches QUARELIX_SLAB_GROUP_* can
            // be picked.
            var filter = SelectionFilter.ByXData(new[] { "QUARELIX_SLAB_GROUP_*" });
            var selection = AutoCAD.Editor.GetSelection(filter);
            if (selection.Status == PromptStatus.OK)
            {
                // Only the first picked object is used. Its first XData key containing
                // "_SLAB_GROUP_", in any case, supplies the group value, e.g. key
                // QUARELIX_SLAB_GROUP_A gives its stored value.
                var dbojLst = selection.GetDBObjects();
                var title = "";
                if (dbojLst.Length > 0)
                {
                    // get first selected object from drawing
                    var sedbject = dbojLst[0];
                    // get extended data of the object
                    var dico = sedbject.XData.ToDictionary();
                    // look through the dictionary
                    foreach (var key in dico.Keys)
                    {
                        // if pattern *_SLAB_GROUP_* is found 
                        var pos = key.IndexOf("_SLAB_GROUP_", StringComparison.CurrentCultureIgnoreCase);
                        if (pos >=0 )
                        {
                            title = (sedbject.XData[key]).ToString();
                            break;
                        }
                    }

                }
                // Assigning the value here triggers cmb_slabs_SelectedIndexChanged, as a manual
                // pick does.
                cmb_FondSlabList.Value = title;
            }
            Show();
        }

        private void cmb_slabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // keymode reloads the radio choice for the new group, so it runs before the current
            // project is loaded and its table is read into the form.
            keymode();
            GetCurrentProjectTable();
        }

        /// <summary>
        /// Extract and the lift, strip and wall groups are usable only while a group is selected;
        /// the radio choice is then reloaded for that group.
        /// </summary>
        private void keymode()
        {
            if (cmb_FondSlabList.Value == null)
            {
                btn_Extract.Enabled = false;
                grp_lift.Enabled = false;
                grp_strip.Enabled = false;
                grp_wall.Enabled = false;
            }
            else
            {
                btn_Extract.Enabled = true;
                grp_lift.Enabled = true;
                grp_strip.Enabled = true;
                grp_wall.Enabled = true;
            }
            ParametersToForm();
        }
        private void formToParameters()
        {
            // With no group selected, nothing is stored or saved.
            if (cmb_FondSlabList.Value != null)
            {
                var key = cmb_FondSlabList.Value.ToString();
                // Choices are stored per group under "<group>_QuarelixFondCustomReinf" and
                // "<group>_QuarelixFondTypicalReinf", e.g. "G1_QuarelixFondTypicalReinf", and
                // saved at once.
                this.Parameters[key + "_QuarelixFondCustomReinf"] = rdo_QuarelixFondCustomReinf.Value;
                this.Parameters[key + "_QuarelixFondTypicalReinf"] = rdo_QuarelixFondTypicalReinf.Value;

                this.Parameters.Save();
            }

        }

        private void ParametersToForm()
        {
            if (cmb_FondSlabList.Value != null)
            {
                var key = cmb_FondSlabList.Value.ToString();
                // A null stored value falls back to the radio's Default, e.g. group G1 without
                // "G1_QuarelixFondCustomReinf" takes the unprefixed QuarelixFondCustomReinf value.
                rdo_QuarelixFondCustomReinf.Value = this.Parameters[key + "_QuarelixFondCustomReinf"] == null ? (rdo_QuarelixFondCustomReinf.Default.ToBoolean()) : this.Parameters[key + "_QuarelixFondCustomReinf"].ToBoolean();
                rdo_QuarelixFondTypicalReinf.Value = this.Parameters[key + "_QuarelixFondTypicalReinf"] == null ? (rdo_QuarelixFondTypicalReinf.Default.ToBoolean()) : this.Parameters[key + "_QuarelixFondTypicalReinf"].ToBoolean();
            }
        }



        private void form_Leave(object sender, EventArgs e)
        {
            // When Check() reports false, focus goes back to the same DoubleBox, so the user
            // cannot leave it until the value passes. The typical distance boxes carry a minimum
            // of 10 and a maximum of 35.
            if (!(sender as DoubleBox).Check())
                (sender as DoubleBox).Focus();
        }

        private void btn_Extract_Click(object sender, EventArgs e)
        {
            // PressedKey is set before CheckAndSubmit so that it is already visible while the
            // check runs, and it is reset when the check fails.
            PressedKey = "Extract";
            if (!CheckAndSubmit())
                PressedKey = "";
            else
            {
                // save settings
                foreach (var project in AllProjects)
                    project.PutStripsTables();
            }
        }
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            // Tables are written first; the per-group radio choice is then stored and Parameters
            // saved.
            ApplyToProjects();
            formToParameters();
        }

        /// <summary>
        /// Only the current project receives form values, but every cached project's table is
        /// written, including groups edited earlier in the session.
        /// </summary>
        private void ApplyToProjects()
        {
            FormToTable();
            foreach (var project in AllProjects)
                project.PutStripsTables();
        }

        private void GetCurrentProjectTable()
        {
            if (cmb_FondSlabList.Value != null)
            {
                var grp = cmb_FondSlabList.Value.ToString();
                // The group key must exist in Groups for the title lookup.
                txt_slabTitles.Value = Groups[grp];
                // The project is reused when the group has been visited before, so its unsaved
                // in-memory edits are kept instead of being reloaded.
                var cproject = AllProjects.Find(p => p.GroupName == grp);
                if (cproject != null)
                    CurrentProject = cproject;
                else
                {
                    CurrentProject = new FondProject(grp, this.Parameters);
                    AllProjects.Add(CurrentProject);
                }

                CurrentProject.GetStripsTable();
                TableToForm();
            }
        }

        private void FormToTable()
        {
            // In custom mode the strips table is left as it is, because its rows are edited per
            // strip through the custom panel.
            if (rdo_QuarelixFondTypicalReinf.Value && CurrentProject != null)
            {
                var table_Strips = CurrentProject.GetStripsTable();
                // Every strip row receives the same values, which makes the reinforcement uniform
                // across the group.
                for (var i = 0; i < table_Strips.Rows.Count; i++)
        {
           var rw = table_Strips.Rows[i];
                    // Single quotes in the ID are doubled for the filter expression, e.g. StripID
                    // A'1 becomes StripID='A''1', which matches the same row again.
                    var row = table_Strips.Select("StripID='" + rw["StripID"].ToString().Replace("'", "''") + "'")[0];
                    row.BeginEdit();
                    row["MainBot"] = cmb_QuarelixFondMainBarSizeBot.Value;
                    row["DistBot"] = dbl_QuarelixFondMainBarDistBot.Value;
                    row["AddBot"] = cmb_QuarelixFondAddBarSizeBot.Value;
                    row["MainTop"] = cmb_QuarelixFondMainBarSizeTop.Value;
                    row["DistTop"] = dbl_QuarelixFondMainBarDistTop.Value;
                    row["AddTop"] = cmb_QuarelixFondAddBarSizeTop.Value;
                    row["UseLateral"] = chk_UseLateral.Value;
                    row["LateralDist"] = dbl_QuarelixFondLateralDist.Value;
                    row["LateralSize"] = cmb_QuarelixFondLateralBarSize.Value;
                    row.EndEdit();
                }
            }
        }

        private void TableToForm()
        {
            // Only the first row is read, since typical mode writes identical values to all rows;
            // the table must hold at least one row. The method relies on CurrentProject, which
            // GetCurrentProjectTable sets before calling it.
            if (rdo_QuarelixFondTypicalReinf.Value)
            { 
                var table_Strips = CurrentProject.GetStripsTable();
                var rw = table_Strips.Rows[0];
                var row = table_Strips.Select("StripID='" + rw["StripID"].ToString().Replace("'", "''") + "'")[0];
                cmb_QuarelixFondMainBarSizeBot.Value = row["MainBot"];
                dbl_QuarelixFondMainBarDistBot.Value = row["DistBot"].ToDouble();
                cmb_QuarelixFondAddBarSizeBot.Value = row["AddBot"];
                cmb_QuarelixFondMainBarSizeTop.Value = row["MainTop"];
                dbl_QuarelixFondMainBarDistTop.Value = row["DistTop"].ToDouble();
                cmb_QuarelixFondAddBarSizeTop.Value = row["AddTop"];
                chk_UseLateral.Value = row["UseLateral"].ToBoolean();
                dbl_QuarelixFondLateralDist.Value = row["LateralDist"].ToDouble();
                cmb_QuarelixFondLateralBarSize.Value = row["LateralSize"];
            }

        }

        private void cmb_QuarelixFondMainBarSizeTop_ValueChanged(object sender, ValueChangedArgs e)
        {
        }









        /// <summary>
        /// Disposes the designer's component container when one exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grp_strip = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grp_typical = new System.Windows.Forms.GroupBox();
            this.dbl_QuarelixFondMainBarDistBot = new DoubleBox();
            this.cmb_QuarelixFondMainBarSizeTop = new RebarComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dbl_QuarelixFondMainBarDistTop = new DoubleBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_QuarelixFondMainBarSizeBot = new RebarComboBox();
            this.cmb_QuarelixFondAddBarSizeBot = new RebarComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_QuarelixFondAddBarSizeTop = new RebarComboBox();
            this.grp_stirrup = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dbl_QuarelixFondLateralDist = new DoubleBox();
            this.cmb_QuarelixFondLateralBarSize = new RebarComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chk_UseLateral = new CheckBox();
            this.btn_reinfPannel = new System.Windows.Forms.Button();
            this.rdo_QuarelixFondCustomReinf = new RadioButton();
            this.rdo_QuarelixFondTypicalReinf = new RadioButton();
            this.txt_slabTitles = new ReadOnlyBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmb_FondSlabList = new ComboBox();
            this.btn_SelectonScreen = new System.Windows.Forms.Button();
            this.help = new System.Windows.Forms.Button();
            this.close = new ButtonOK();
            this.cancel = new ButtonCancel();
            this.lineSeparator1 = new LineSeparator();
            this.btn_Extract = new System.Windows.Forms.Button();
            this.btn_settings = new System.Windows.Forms.Button();
            this.grp_lift = new System.Windows.Forms.GroupBox();
            this.dbl_QuarelixFondLiftBarDist = new DoubleBox();
            this.cmb_QuarelixFondLiftBarSize = new RebarComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grp_wall = new System.Windows.Forms.GroupBox();
            this.dbl_QuarelixFondWallBarDist = new DoubleBox();
            this.cmb_QuarelixFondWallBarSize = new RebarComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.grp_strip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grp_typical.SuspendLayout();
            this.grp_stirrup.SuspendLayout();
            this.grp_lift.SuspendLayout();
            this.grp_wall.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_strip
            // 
            this.grp_strip.Controls.Add(this.panel1);
            this.grp_strip.ForeColor = System.Drawing.Color.Navy;
            this.grp_strip.Location = new System.Drawing.Point(12, 41);
            this.grp_strip.Name = "grp_strip";
            this.grp_strip.Size = new System.Drawing.Size(451, 328);
            this.grp_strip.TabIndex = 0;
            this.grp_strip.TabStop = false;
            this.grp_strip.Text = "Strips Reinforcement";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.grp_typical);
            this.panel1.Controls.Add(this.grp_stirrup);
            this.panel1.Controls.Add(this.btn_reinfPannel);
            this.panel1.Controls.Add(this.rdo_QuarelixFondCustomReinf);
            this.panel1.Controls.Add(this.rdo_QuarelixFondTypicalReinf);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 303);
            this.panel1.TabIndex = 1;
            // 
            // grp_typical
            // 
            this.grp_typical.Controls.Add(this.dbl_QuarelixFondMainBarDistBot);
            this.grp_typical.Controls.Add(this.cmb_QuarelixFondMainBarSizeTop);
            this.grp_typical.Controls.Add(this.label3);
            this.grp_typical.Controls.Add(this.dbl_QuarelixFondMainBarDistTop);
            this.grp_typical.Controls.Add(this.label7);
            this.grp_typical.Controls.Add(this.label5);
            this.grp_typical.Controls.Add(this.cmb_QuarelixFondMainBarSizeBot);
            this.grp_typical.Controls.Add(this.cmb_QuarelixFondAddBarSizeBot);
            this.grp_typical.Controls.Add(this.label4);
            this.grp_typical.Controls.Add(this.label6);
            this.grp_typical.Controls.Add(this.cmb_QuarelixFondAddBarSizeTop);
            this.grp_typical.Location = new System.Drawing.Point(91, 35);
            this.grp_typical.Name = "grp_typical";
            this.grp_typical.Size = new System.Drawing.Size(324, 109);
            this.grp_typical.TabIndex = 9;
            this.grp_typical.TabStop = false;
            this.grp_typical.Text = "Reinforcement";
            // 
            // dbl_QuarelixFondMainBarDistBot
            // 
            this.dbl_QuarelixFondMainBarDistBot.AllowNegative = false;
            this.dbl_QuarelixFondMainBarDistBot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dbl_QuarelixFondMainBarDistBot.ForeColor = System.Drawing.Color.Black;
            this.dbl_QuarelixFondMainBarDistBot.Label = "Bottom Distance";
            this.dbl_QuarelixFondMainBarDistBot.Location = new System.Drawing.Point(152, 72);
            this.dbl_QuarelixFondMainBarDistBot.Maximum = 35D;
            this.dbl_QuarelixFondMainBarDistBot.Minimum = 10D;
            this.dbl_QuarelixFondMainBarDistBot.Name = "dbl_QuarelixFondMainBarDistBot";
            this.dbl_QuarelixFondMainBarDistBot.Size = new System.Drawing.Size(70, 20);
            this.dbl_QuarelixFondMainBarDistBot.TabIndex = 4;
            this.dbl_QuarelixFondMainBarDistBot.Tag = "DistBot";
            this.dbl_QuarelixFondMainBarDistBot.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
            this.dbl_QuarelixFondMainBarDistBot.Leave += new System.EventHandler(this.form_Leave);
            // 
            // cmb_QuarelixFondMainBarSizeTop
            // 
            this.cmb_QuarelixFondMainBarSizeTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_QuarelixFondMainBarSizeTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmb_QuarelixFondMainBarSizeTop.ForeColor = System.Drawing.Color.Black;
            this.cmb_QuarelixFondMainBarSizeTop.FormattingEnabled = true;
            this.cmb_QuarelixFondMainBarSizeTop.Location = new System.Drawing.Point(69, 45);
            this.cmb_QuarelixFondMainBarSizeTop.Name = "cmb_QuarelixFondMainBarSizeTop";
            this.cmb_QuarelixFondMainBarSizeTop.Size = new System.Drawing.Size(70, 21);
            this.cmb_QuarelixFondMainBarSizeTop.TabIndex = 0;
            this.cmb_QuarelixFondMainBarSizeTop.Tag = "MainTop";
            this.cmb_QuarelixFondMainBarSizeTop.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(82, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 17);
            this.label3.Text = "Main Bar";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // dbl_QuarelixFondMainBarDistTop
            // 
            this.dbl_QuarelixFondMainBarDistTop.AllowNegative = false;
            this.dbl_QuarelixFondMainBarDistTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dbl_QuarelixFondMainBarDistTop.ForeColor = System.Drawing.Color.Black;
            this.dbl_QuarelixFondMainBarDistTop.Label = "Top Distance";
            this.dbl_QuarelixFondMainBarDistTop.Location = new System.Drawing.Point(152, 45);
            this.dbl_QuarelixFondMainBarDistTop.Maximum = 35D;
            this.dbl_QuarelixFondMainBarDistTop.Minimum = 10D;
            this.dbl_QuarelixFondMainBarDistTop.Name = "dbl_QuarelixFondMainBarDistTop";
            this.dbl_QuarelixFondMainBarDistTop.Size = new System.Drawing.Size(70, 20);
            this.dbl_QuarelixFondMainBarDistTop.TabIndex = 1;
            this.dbl_QuarelixFondMainBarDistTop.Tag = "DistTop";
            this.dbl_QuarelixFondMainBarDistTop.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
            this.dbl_QuarelixFondMainBarDistTop.Leave += new System.EventHandler(this.form_Leave);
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
            this.label5.Location = new System.Drawing.Point(255, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 17);
            this.label5.Text = "Add Bar";
            this.label5.UseCompatibleTextRendering = true;
            // 
            // cmb_QuarelixFondMainBarSizeBot
            // 
            this.cmb_QuarelixFondMainBarSizeBot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_QuarelixFondMainBarSizeBot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmb_QuarelixFondMainBarSizeBot.ForeColor = System.Drawing.Color.Black;
            this.cmb_QuarelixFondMainBarSizeBot.FormattingEnabled = true;
            this.cmb_QuarelixFondMainBarSizeBot.Location = new System.Drawing.Point(69, 72);
            this.cmb_QuarelixFondMainBarSizeBot.Name = "cmb_QuarelixFondMainBarSizeBot";
            this.cmb_QuarelixFondMainBarSizeBot.Size = new System.Drawing.Size(70, 21);
            this.cmb_QuarelixFondMainBarSizeBot.TabIndex = 3;
            this.cmb_QuarelixFondMainBarSizeBot.Tag = "MainBot";
            this.cmb_QuarelixFondMainBarSizeBot.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
            // 
            // cmb_QuarelixFondAddBarSizeBot
            // 
            this.cmb_QuarelixFondAddBarSizeBot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_QuarelixFondAddBarSizeBot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmb_QuarelixFondAddBarSizeBot.ForeColor = System.Drawing.Color.Black;
            this.cmb_QuarelixFondAddBarSizeBot.FormattingEnabled = true;
            this.cmb_QuarelixFondAddBarSizeBot.Location = new System.Drawing.Point(240, 72);
            this.cmb_QuarelixFondAddBarSizeBot.Name = "cmb_QuarelixFondAddBarSizeBot";
            this.cmb_QuarelixFondAddBarSizeBot.Size = new System.Drawing.Size(70, 21);
            this.cmb_QuarelixFondAddBarSizeBot.TabIndex = 5;
            this.cmb_QuarelixFondAddBarSizeBot.Tag = "AddBot";
            this.cmb_QuarelixFondAddBarSizeBot.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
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
            // cmb_QuarelixFondAddBarSizeTop
            // 
            this.cmb_QuarelixFondAddBarSizeTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_QuarelixFondAddBarSizeTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmb_QuarelixFondAddBarSizeTop.ForeColor = System.Drawing.Color.Black;
            this.cmb_QuarelixFondAddBarSizeTop.FormattingEnabled = true;
            this.cmb_QuarelixFondAddBarSizeTop.Location = new System.Drawing.Point(240, 45);
            this.cmb_QuarelixFondAddBarSizeTop.Name = "cmb_QuarelixFondAddBarSizeTop";
            this.cmb_QuarelixFondAddBarSizeTop.Size = new System.Drawing.Size(70, 21);
            this.cmb_QuarelixFondAddBarSizeTop.TabIndex = 2;
            this.cmb_QuarelixFondAddBarSizeTop.Tag = "AddTop";
            this.cmb_QuarelixFondAddBarSizeTop.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
            // 
            // grp_stirrup
            // 
            this.grp_stirrup.Controls.Add(this.label10);
            this.grp_stirrup.Controls.Add(this.dbl_QuarelixFondLateralDist);
            this.grp_stirrup.Controls.Add(this.cmb_QuarelixFondLateralBarSize);
            this.grp_stirrup.Controls.Add(this.label17);
            this.grp_stirrup.Controls.Add(this.chk_UseLateral);
            this.grp_stirrup.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_stirrup.ForeColor = System.Drawing.Color.Black;
            this.grp_stirrup.Location = new System.Drawing.Point(90, 144);
            this.grp_stirrup.Name = "grp_stirrup";
            this.grp_stirrup.Size = new System.Drawing.Size(325, 105);
            this.grp_stirrup.TabIndex = 6;
            this.grp_stirrup.TabStop = false;
            this.grp_stirrup.Text = "Lateral Reinforcement";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(77, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 17);
            this.label10.Text = "Distance(cm)";
            this.label10.UseCompatibleTextRendering = true;
            // 
            // dbl_QuarelixFondLateralDist
            // 
            this.dbl_QuarelixFondLateralDist.AllowNegative = false;
            this.dbl_QuarelixFondLateralDist.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbl_QuarelixFondLateralDist.ForeColor = System.Drawing.Color.Black;
            this.dbl_QuarelixFondLateralDist.Label = "Stirrups Distance";
            this.dbl_QuarelixFondLateralDist.Location = new System.Drawing.Point(241, 73);
            this.dbl_QuarelixFondLateralDist.Maximum = 35D;
            this.dbl_QuarelixFondLateralDist.Minimum = 10D;
            this.dbl_QuarelixFondLateralDist.Name = "dbl_QuarelixFondLateralDist";
            this.dbl_QuarelixFondLateralDist.Size = new System.Drawing.Size(70, 20);
            this.dbl_QuarelixFondLateralDist.TabIndex = 2;
            this.dbl_QuarelixFondLateralDist.Tag = "LateralDist";
            this.dbl_QuarelixFondLateralDist.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
            this.dbl_QuarelixFondLateralDist.Leave += new System.EventHandler(this.form_Leave);
            // 
            // cmb_QuarelixFondLateralBarSize
            // 
            this.cmb_QuarelixFondLateralBarSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_QuarelixFondLateralBarSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmb_QuarelixFondLateralBarSize.ForeColor = System.Drawing.Color.Black;
            this.cmb_QuarelixFondLateralBarSize.FormattingEnabled = true;
            this.cmb_QuarelixFondLateralBarSize.Location = new System.Drawing.Point(241, 46);
            this.cmb_QuarelixFondLateralBarSize.Name = "cmb_QuarelixFondLateralBarSize";
            this.cmb_QuarelixFondLateralBarSize.Size = new System.Drawing.Size(70, 21);
            this.cmb_QuarelixFondLateralBarSize.TabIndex = 1;
            this.cmb_QuarelixFondLateralBarSize.Tag = "LateralSize";
            this.cmb_QuarelixFondLateralBarSize.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(76, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 17);
            this.label17.Text = "Bar Size";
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
            this.chk_UseLateral.Size = new System.Drawing.Size(150, 18);
            this.chk_UseLateral.TabIndex = 0;
            this.chk_UseLateral.Tag = "UseLateral";
            this.chk_UseLateral.Text = "Use lateral reinforcement";
            this.chk_UseLateral.UseCompatibleTextRendering = true;
            this.chk_UseLateral.UseVisualStyleBackColor = true;
            this.chk_UseLateral.ValueChanged += new ValueChangedEventHandler(this.cmb_QuarelixFondMainBarSizeTop_ValueChanged);
            // 
            // btn_reinfPannel
            // 
            this.btn_reinfPannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_reinfPannel.Location = new System.Drawing.Point(254, 269);
            this.btn_reinfPannel.Name = "btn_reinfPannel";
            this.btn_reinfPannel.Size = new System.Drawing.Size(161, 23);
            this.btn_reinfPannel.TabIndex = 7;
            this.btn_reinfPannel.Text = "Strips Reinforcement Panel";
            this.btn_reinfPannel.UseVisualStyleBackColor = true;
            this.btn_reinfPannel.Click += new System.EventHandler(this.btn_reinfPannel_Click);
            // 
            // rdo_QuarelixFondCustomReinf
            // 
            this.rdo_QuarelixFondCustomReinf.AllowNull = true;
            this.rdo_QuarelixFondCustomReinf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdo_QuarelixFondCustomReinf.AutoSize = true;
            this.rdo_QuarelixFondCustomReinf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdo_QuarelixFondCustomReinf.Location = new System.Drawing.Point(9, 274);
            this.rdo_QuarelixFondCustomReinf.Name = "rdo_QuarelixFondCustomReinf";
            this.rdo_QuarelixFondCustomReinf.Size = new System.Drawing.Size(142, 18);
            this.rdo_QuarelixFondCustomReinf.TabIndex = 1;
            this.rdo_QuarelixFondCustomReinf.TabStop = true;
            this.rdo_QuarelixFondCustomReinf.Text = "Custom Reinforcement";
            this.rdo_QuarelixFondCustomReinf.UseCompatibleTextRendering = true;
            this.rdo_QuarelixFondCustomReinf.UseVisualStyleBackColor = true;
            // 
            // rdo_QuarelixFondTypicalReinf
            // 
            this.rdo_QuarelixFondTypicalReinf.AllowNull = true;
            this.rdo_QuarelixFondTypicalReinf.AutoSize = true;
            this.rdo_QuarelixFondTypicalReinf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.rdo_QuarelixFondTypicalReinf.Location = new System.Drawing.Point(9, 9);
            this.rdo_QuarelixFondTypicalReinf.Name = "rdo_QuarelixFondTypicalReinf";
            this.rdo_QuarelixFondTypicalReinf.Size = new System.Drawing.Size(184, 18);
            this.rdo_QuarelixFondTypicalReinf.TabIndex = 0;
            this.rdo_QuarelixFondTypicalReinf.TabStop = true;
            this.rdo_QuarelixFondTypicalReinf.Text = "Typical Uniform Reinforcement";
            this.rdo_QuarelixFondTypicalReinf.UseCompatibleTextRendering = true;
            this.rdo_QuarelixFondTypicalReinf.UseVisualStyleBackColor = true;
            // 
            // txt_slabTitles
            // 
            this.txt_slabTitles.Location = new System.Drawing.Point(506, 12);
            this.txt_slabTitles.Name = "txt_slabTitles";
            this.txt_slabTitles.Size = new System.Drawing.Size(163, 20);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(474, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 17);
            this.label18.Text = "Title";
            this.label18.UseCompatibleTextRendering = true;
            // 
            // cmb_FondSlabList
            // 
            this.cmb_FondSlabList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FondSlabList.FormattingEnabled = true;
            this.cmb_FondSlabList.Location = new System.Drawing.Point(106, 12);
            this.cmb_FondSlabList.Name = "cmb_FondSlabList";
            this.cmb_FondSlabList.Size = new System.Drawing.Size(138, 21);
            this.cmb_FondSlabList.TabIndex = 4;
            this.cmb_FondSlabList.SelectedIndexChanged += new System.EventHandler(this.cmb_slabs_SelectedIndexChanged);
            // 
            // btn_SelectonScreen
            // 
            this.btn_SelectonScreen.Location = new System.Drawing.Point(255, 12);
            this.btn_SelectonScreen.Name = "btn_SelectonScreen";
            this.btn_SelectonScreen.Size = new System.Drawing.Size(34, 23);
            this.btn_SelectonScreen.TabIndex = 8;
            this.btn_SelectonScreen.Text = "...";
            this.btn_SelectonScreen.UseVisualStyleBackColor = true;
            this.btn_SelectonScreen.Click += new System.EventHandler(this.btn_SelectonScreen_Click);
            // 
            // help
            // 
            this.help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.help.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.help.Location = new System.Drawing.Point(591, 389);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(75, 23);
            this.help.TabIndex = 11;
            this.help.Text = "Help";
            this.help.UseCompatibleTextRendering = true;
            this.help.UseVisualStyleBackColor = true;
            // 
            // close
            // 
            this.close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.close.Location = new System.Drawing.Point(429, 389);
            this.close.Name = "close";
            this.close.TabIndex = 9;
            this.close.UseCompatibleTextRendering = true;
            this.close.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancel.Location = new System.Drawing.Point(510, 389);
            this.cancel.Name = "cancel";
            this.cancel.TabIndex = 10;
            this.cancel.UseCompatibleTextRendering = true;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // lineSeparator1
            // 
            this.lineSeparator1.Location = new System.Drawing.Point(12, 381);
            this.lineSeparator1.Name = "lineSeparator1";
            this.lineSeparator1.Prefix = null;
            this.lineSeparator1.Size = new System.Drawing.Size(657, 2);
            // 
            // btn_Extract
            // 
            this.btn_Extract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Extract.Location = new System.Drawing.Point(38, 64);
            this.btn_Extract.Name = "btn_Extract";
            this.btn_Extract.Size = new System.Drawing.Size(126, 35);
            this.btn_Extract.TabIndex = 14;
            this.btn_Extract.Text = "Extract";
            this.btn_Extract.UseVisualStyleBackColor = true;
            this.btn_Extract.Click += new System.EventHandler(this.btn_Extract_Click);
            // 
            // btn_settings
            // 
            this.btn_settings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_settings.Location = new System.Drawing.Point(38, 35);
            this.btn_settings.Name = "btn_settings";
            this.btn_settings.Size = new System.Drawing.Size(126, 23);
            this.btn_settings.TabIndex = 15;
            this.btn_settings.Text = "Settings";
            this.btn_settings.UseVisualStyleBackColor = true;
            this.btn_settings.Visible = false;
            // 
            // grp_lift
            // 
            this.grp_lift.Controls.Add(this.dbl_QuarelixFondLiftBarDist);
            this.grp_lift.Controls.Add(this.cmb_QuarelixFondLiftBarSize);
            this.grp_lift.Controls.Add(this.label2);
            this.grp_lift.Controls.Add(this.label8);
            this.grp_lift.ForeColor = System.Drawing.Color.Navy;
            this.grp_lift.Location = new System.Drawing.Point(472, 41);
            this.grp_lift.Name = "grp_lift";
            this.grp_lift.Size = new System.Drawing.Size(197, 93);
            this.grp_lift.TabIndex = 20;
            this.grp_lift.TabStop = false;
            this.grp_lift.Text = "Lift Reinforcement";
            // 
            // dbl_QuarelixFondLiftBarDist
            // 
            this.dbl_QuarelixFondLiftBarDist.ForeColor = System.Drawing.Color.Black;
            this.dbl_QuarelixFondLiftBarDist.Location = new System.Drawing.Point(115, 56);
            this.dbl_QuarelixFondLiftBarDist.Name = "dbl_QuarelixFondLiftBarDist";
            this.dbl_QuarelixFondLiftBarDist.Size = new System.Drawing.Size(70, 20);
            this.dbl_QuarelixFondLiftBarDist.TabIndex = 2;
            this.dbl_QuarelixFondLiftBarDist.Leave += new System.EventHandler(this.form_Leave);
            // 
            // cmb_QuarelixFondLiftBarSize
            // 
            this.cmb_QuarelixFondLiftBarSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_QuarelixFondLiftBarSize.ForeColor = System.Drawing.Color.Black;
            this.cmb_QuarelixFondLiftBarSize.FormattingEnabled = true;
            this.cmb_QuarelixFondLiftBarSize.Location = new System.Drawing.Point(115, 29);
            this.cmb_QuarelixFondLiftBarSize.Name = "cmb_QuarelixFondLiftBarSize";
            this.cmb_QuarelixFondLiftBarSize.Size = new System.Drawing.Size(70, 21);
            this.cmb_QuarelixFondLiftBarSize.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.Text = "Bar Size";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(12, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.Text = "Distance (cm)";
            // 
            // grp_wall
            // 
            this.grp_wall.Controls.Add(this.dbl_QuarelixFondWallBarDist);
            this.grp_wall.Controls.Add(this.cmb_QuarelixFondWallBarSize);
            this.grp_wall.Controls.Add(this.label12);
            this.grp_wall.Controls.Add(this.label13);
            this.grp_wall.ForeColor = System.Drawing.Color.Navy;
            this.grp_wall.Location = new System.Drawing.Point(472, 140);
            this.grp_wall.Name = "grp_wall";
            this.grp_wall.Size = new System.Drawing.Size(197, 93);
            this.grp_wall.TabIndex = 21;
            this.grp_wall.TabStop = false;
            this.grp_wall.Text = "Connection Walls Reinforcement";
            // 
            // dbl_QuarelixFondWallBarDist
            // 
            this.dbl_QuarelixFondWallBarDist.ForeColor = System.Drawing.Color.Black;
            this.dbl_QuarelixFondWallBarDist.Location = new System.Drawing.Point(115, 54);
            this.dbl_QuarelixFondWallBarDist.Name = "dbl_QuarelixFondWallBarDist";
            this.dbl_QuarelixFondWallBarDist.Size = new System.Drawing.Size(70, 20);
            this.dbl_QuarelixFondWallBarDist.TabIndex = 1;
            this.dbl_QuarelixFondWallBarDist.Leave += new System.EventHandler(this.form_Leave);
            // 
            // cmb_QuarelixFondWallBarSize
            // 
            this.cmb_QuarelixFondWallBarSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_QuarelixFondWallBarSize.ForeColor = System.Drawing.Color.Black;
            this.cmb_QuarelixFondWallBarSize.FormattingEnabled = true;
            this.cmb_QuarelixFondWallBarSize.Location = new System.Drawing.Point(115, 24);
            this.cmb_QuarelixFondWallBarSize.Name = "cmb_QuarelixFondWallBarSize";
            this.cmb_QuarelixFondWallBarSize.Size = new System.Drawing.Size(70, 21);
            this.cmb_QuarelixFondWallBarSize.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(12, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.Text = "Bar Size";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(12, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.Text = "Distance (cm)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_settings);
            this.groupBox1.Controls.Add(this.btn_Extract);
            this.groupBox1.Location = new System.Drawing.Point(472, 239);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(198, 130);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            // 
            // btn_Apply
            // 
            this.btn_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Apply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Apply.Location = new System.Drawing.Point(346, 389);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(75, 23);
            this.btn_Apply.TabIndex = 31;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseCompatibleTextRendering = true;
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 17);
            this.label1.Text = "Fond / Slab";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // AdvFondExtract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(681, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grp_wall);
            this.Controls.Add(this.grp_lift);
            this.Controls.Add(this.lineSeparator1);
            this.Controls.Add(this.help);
            this.Controls.Add(this.close);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.btn_SelectonScreen);
            this.Controls.Add(this.txt_slabTitles);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmb_FondSlabList);
            this.Controls.Add(this.grp_strip);
            this.Name = "AdvFondExtract";
            this.Text = "Extract";
            this.grp_strip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp_typical.ResumeLayout(false);
            this.grp_typical.PerformLayout();
            this.grp_stirrup.ResumeLayout(false);
            this.grp_stirrup.PerformLayout();
            this.grp_lift.ResumeLayout(false);
            this.grp_lift.PerformLayout();
            this.grp_wall.ResumeLayout(false);
            this.grp_wall.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grp_strip;
        private System.Windows.Forms.Panel panel1;
        private RadioButton rdo_QuarelixFondCustomReinf;
        private RadioButton rdo_QuarelixFondTypicalReinf;
        private System.Windows.Forms.GroupBox grp_stirrup;
        private System.Windows.Forms.Label label10;
        private DoubleBox dbl_QuarelixFondLateralDist;
        private RebarComboBox cmb_QuarelixFondLateralBarSize;
        private System.Windows.Forms.Label label17;
        private CheckBox chk_UseLateral;
        private DoubleBox dbl_QuarelixFondMainBarDistBot;
        private DoubleBox dbl_QuarelixFondMainBarDistTop;
        private RebarComboBox cmb_QuarelixFondAddBarSizeBot;
        private RebarComboBox cmb_QuarelixFondAddBarSizeTop;
        private RebarComboBox cmb_QuarelixFondMainBarSizeBot;
        private RebarComboBox cmb_QuarelixFondMainBarSizeTop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_reinfPannel;
        /// <summary>
        /// Shows the Groups title of the selected key; it is read-only.
        /// </summary>
        private ReadOnlyBox txt_slabTitles;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// The group selector drives keymode, the project lookup and every per-group parameter key.
        /// </summary>
        private ComboBox cmb_FondSlabList;
        private System.Windows.Forms.Button btn_SelectonScreen;
        private System.Windows.Forms.Button help;
        private ButtonOK close;
        private ButtonCancel cancel;
        private LineSeparator lineSeparator1;
        /// <summary>
        /// Enabled only while a group is selected.
        /// </summary>
        private System.Windows.Forms.Button btn_Extract;
        private System.Windows.Forms.Button btn_settings;
        private System.Windows.Forms.GroupBox grp_lift;
        private DoubleBox dbl_QuarelixFondLiftBarDist;
        private RebarComboBox cmb_QuarelixFondLiftBarSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox grp_wall;
        private DoubleBox dbl_QuarelixFondWallBarDist;
        private RebarComboBox cmb_QuarelixFondWallBarSize;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox grp_typical;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Apply;
        private System.Windows.Forms.Label label1;
    }
}
