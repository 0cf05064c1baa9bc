/*
 * A dialog that lists foundation/slab groups in a tree, gives each group its own reinforcement
 * page and FondProject, and has those projects write their strip tables. The constructor builds
 * one node and one project per group key, all sharing the form's Parameters. OnReady fills two
 * bar-size lists, OnRun makes sure a node is selected, and OnSubmit stores that node's name, saves
 * Parameters and applies to every project. The Extract and Settings buttons record which one was
 * pressed in the static PressedKey before calling CheckAndSubmit, and clear it if that fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorreLia.Application;
using NorreLia.Data;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class AdvFondExtract : TreeViewApplicationForm
    {
        private Color subNodeColor = Color.FromArgb(20, 20, 20);
        private Color titleNodeColor = Color.Black;
        /// <summary>
        /// One entry per tree node, filled in AddReinfNode; Apply, Extract and OnSubmit each loop
        /// over all of them.
        /// </summary>
        private List<FondProject> AllProjects = new List<FondProject>();
        /// <summary>
        /// Static, so one value is shared by every instance; it is reset to "" in each constructor
        /// and holds "Extract" or "settings" only while a matching submit succeeds.
        /// </summary>
        public static string PressedKey;
        public Dictionary<string, string> Groups = new Dictionary<string, string>();
        private IContainer components = null;
        private Label label1;
        private Button help;
        private ButtonOK close;
        private ButtonCancel cancel;
        private LineSeparator lineSeparator1;
        private Button btn_Extract;
        private Button btn_settings;
        private GroupBox grp_lift;
        private DoubleBox dbl_SazeFondLiftBarDist;
        private RebarComboBox cmb_SazeFondLiftBarSize;
        private Label label2;
        private Label label8;
        private GroupBox grp_wall;
        private DoubleBox dbl_SazeFondWallBarDist;
        private RebarComboBox cmb_SazeFondWallBarSize;
        private Label label12;
        private Label label13;
        private Button btn_Apply;
        private TreeView tree_FondsSlabs;
        private PictureBox pictureBox1;
        private System.Windows.Forms.ImageList imageList1;
        private ButtonExpand btn_expand;
        private GroupBox groupBox2;
        private RebarComboBox cmb_SazeFond_StrapBeam_AddBarSize;
        private Label label5;
        private RebarComboBox cmb_SazeFond_StrapBeam_MainBarSize;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private DoubleBox db_SazeFondDropBarDist;
        private RebarComboBox cmb_SazeFondDropBarSize;
        private Label label7;
        private Label label9;
        private DoubleBox dbl_SazeFond_StrapBeam_JoiningGap;
        private Label label6;
        private IntBox int_SazeFond_StrapBeam_MainBarNum;
        private CheckBox chk_SazeFondImposeMinimumReinf;

        public AdvFondExtract(Dictionary<string, string> groups)
        {
            // Groups must be assigned before AddNodes, because that loop reads it, and
            // InitializeComponent must run first so the tree exists.
            this.DictionaryKey = NorreLia.Application.Valdanex.ProductName.GetStringValue() + "_Setting";
            AdvFondExtract.PressedKey = "";
            this.InitializeComponent();
            this.Groups = groups;
            this.AddNodes();
            this.tree_FondsSlabs.SetPagesTabIndex(10);
            // Index 0 is the "s-off" image and index 1 is "s-on", so selected nodes show the "on"
            // icon.
            this.tree_FondsSlabs.ImageIndex = 0;
            this.tree_FondsSlabs.SelectedImageIndex = 1;
            this.TreeView = this.tree_FondsSlabs;
            this.tree_FondsSlabs.ShowRootLines = false;
            this.ShowInTaskbar = true;
        }

        public override void OnReady()
        {
            base.OnReady();
            this.cmb_SazeFondLiftBarSize.Values.Clear();
            this.cmb_SazeFondWallBarSize.Values.Clear();
            // Only the lift and wall combos are refilled here, both from the same "barscat" array.
            object[] barSizes = (this.Parameters["barscat"] as Values).ToArray();
            this.cmb_SazeFondLiftBarSize.Values.AddRange(barSizes);
            this.cmb_SazeFondWallBarSize.Values.AddRange(barSizes);
        }

        public override void OnStart()
        {
            base.OnStart();
            // The expand width follows groupBox1: 206 + 10 gives 216 pixels. Value false starts
            // the button collapsed.
            this.btn_expand.Expand = this.groupBox1.Width + 10;
            this.btn_expand.Value = false;
        }

        public override void OnRun()
        {
            base.OnRun();
            // Indexing Nodes[0] needs at least one group in the constructor's dictionary.
            if (this.tree_FondsSlabs.SelectedNode == null)
                this.tree_FondsSlabs.SelectedNode = this.tree_FondsSlabs.Nodes[0];
        }

        public override void OnSubmit()
        {
            base.OnSubmit();
            // SelectedNode is non-null here because of OnRun, so its Name, which is the group key,
            // is what gets stored.
            this.Parameters["currectFondSlab"] = this.tree_FondsSlabs.SelectedNode.Name;
            // Parameters are saved before the projects write their tables, so the stored values
            // are the ones in force.
            this.Parameters.Save();
            this.ApplyToProjects();
        }

        private void btn_SelectonScreen_Click(object sender, EventArgs e)
        {
            this.Hide();
            // Only entities whose XData has a key matching "SAZE_SLAB_GROUP_*" can be picked.
            SelectionFilter filter = SelectionFilter.ByXData(new string[] { "SAZE_SLAB_GROUP_*" });
            PromptSelectionResult selection = NorreLia.Application.AutoCAD.Editor.GetSelection(filter);
            if (selection.Status == PromptStatus.OK)
            {
                DBObject[] dbObjects = selection.GetDBObjects();
                string slabGroup = string.Empty;
                if (dbObjects.Length != 0)
                {
                    DBObject dbObject = dbObjects[0];
                    // Only the first selected object is read, and only its first key containing
                    // "_SLAB_GROUP_" (case-insensitive).
                    foreach (string key in XDataExtention.ToDictionary(dbObject.XData).Keys)
                    {
                        int index = key.IndexOf("_SLAB_GROUP_", StringComparison.CurrentCultureIgnoreCase);
                        if (index >= 0)
                        {
                            slabGroup = dbObject.XData[key].ToString();
                            break;
                        }
                    }
                }
            }
            // The form is shown again whether or not the selection succeeded.
            this.Show();
        }

        private void cmb_slabs_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void form_Leave(object sender, EventArgs e)
        {
            // If the value passes Check, focus may leave; if not, focus is forced back so the bad
            // value can't be left behind.
            if ((sender as DoubleBox).Check())
                return;
            (sender as Control).Focus();
        }

        private void btn_Extract_Click(object sender, EventArgs e)
        {
            // Set before CheckAndSubmit so that code running during the submit can see which
            // button started it.
            AdvFondExtract.PressedKey = "Extract";
            if (!this.CheckAndSubmit())
            {
                AdvFondExtract.PressedKey = "";
            }
            else
            {
                foreach (FondProject project in this.AllProjects)
                    project.PutStripsTables();
            }
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
            this.ApplyToProjects();
        }

        private void ApplyToProjects()
        {
            foreach (FondProject project in this.AllProjects)
                project.PutStripsTables();
        }

        private void AddNodes()
        {
            // The dictionary values are not used for the nodes; each key serves as both the node
            // name and its text.
            foreach (KeyValuePair<string, string> group in this.Groups)
            {
                this.AddReinfNode(group.Key, group.Key);
            }
        }

        private void AddReinfNode(string name, string text)
        {
            // Every project gets the same Parameters object, so they all share one settings store.
            FondProject fondProject = new FondProject(name, this.Parameters);
            this.AllProjects.Add(fondProject);
            UCStripRenf ucStripRenf = new UCStripRenf(fondProject)
            {
                Prefix = name,
                Groups = this.Groups
            };
            this.tree_FondsSlabs.Nodes.Add(new TreeNode()
            {
                Name = name,
                Text = text,
                Page = ucStripRenf,
                ForeColor = this.titleNodeColor,
                ImageKey = "s-off",
                SelectedImageIndex = 1
            });
        }

        private void btn_settings_Click(object sender, EventArgs e)
        {
            AdvFondExtract.PressedKey = "settings";
            // On success PressedKey stays "settings", so code reading it after the form closes can
            // tell this path from Extract.
            if (!this.CheckAndSubmit())
                AdvFondExtract.PressedKey = "";
        }

        private void help_Click(object sender, EventArgs e)
        {
            QuarelixHelp.Show("Extract_design_strips.htm");
        }

        private void btn_moreReinfOptions_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The lift group is created hidden and disabled, so only the drop, wall and
        /// connecting-beam groups are shown beside the picture.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AdvFondExtract));
            this.label1 = new Label();
            this.help = new Button();
            this.close = new ButtonOK();
            this.cancel = new ButtonCancel();
            this.lineSeparator1 = new LineSeparator();
            this.btn_Extract = new Button();
            this.btn_settings = new Button();
            this.grp_lift = new GroupBox();
            this.dbl_SazeFondLiftBarDist = new DoubleBox();
            this.cmb_SazeFondLiftBarSize = new RebarComboBox();
            this.label2 = new Label();
            this.label8 = new Label();
            this.grp_wall = new GroupBox();
            this.dbl_SazeFondWallBarDist = new DoubleBox();
            this.cmb_SazeFondWallBarSize = new RebarComboBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.btn_Apply = new Button();
            this.tree_FondsSlabs = new TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new PictureBox();
            this.btn_expand = new ButtonExpand();
            this.groupBox2 = new GroupBox();
            this.int_SazeFond_StrapBeam_MainBarNum = new IntBox();
            this.dbl_SazeFond_StrapBeam_JoiningGap = new DoubleBox();
            this.label6 = new Label();
            this.cmb_SazeFond_StrapBeam_AddBarSize = new RebarComboBox();
            this.label5 = new Label();
            this.cmb_SazeFond_StrapBeam_MainBarSize = new RebarComboBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.groupBox1 = new GroupBox();
            this.db_SazeFondDropBarDist = new DoubleBox();
            this.cmb_SazeFondDropBarSize = new RebarComboBox();
            this.label7 = new Label();
            this.label9 = new Label();
            this.chk_SazeFondImposeMinimumReinf = new CheckBox();
            this.grp_lift.SuspendLayout();
            this.grp_wall.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 17);
            this.label1.Text = "Foundation/Slab";
            this.label1.UseCompatibleTextRendering = true;
            this.help.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.help.ImeMode = ImeMode.NoControl;
            this.help.Location = new Point(701, 404);
            this.help.Name = "help";
            this.help.Size = new Size(75, 23);
            this.help.TabIndex = 6;
            this.help.Text = "Help";
            this.help.UseCompatibleTextRendering = true;
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new EventHandler(this.help_Click);
            this.close.ImeMode = ImeMode.NoControl;
            this.close.Location = new Point(539, 404);
            this.close.Name = "close";
            this.close.TabIndex = 4;
            this.close.UseCompatibleTextRendering = true;
            this.close.UseVisualStyleBackColor = true;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.ImeMode = ImeMode.NoControl;
            this.cancel.Location = new Point(620, 404);
            this.cancel.Name = "cancel";
            this.cancel.TabIndex = 5;
            this.cancel.UseCompatibleTextRendering = true;
            this.cancel.UseVisualStyleBackColor = true;
            this.lineSeparator1.Location = new Point(12, 396);
            this.lineSeparator1.Name = "lineSeparator1";
            this.lineSeparator1.Prefix = null;
            this.lineSeparator1.Size = new Size(790, 2);
            this.btn_Extract.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_Extract.Location = new Point(456, 349);
            this.btn_Extract.Name = "btn_Extract";
            this.btn_Extract.Size = new Size(125, 36);
            this.btn_Extract.TabIndex = 1;
            this.btn_Extract.Text = "Extract";
            this.btn_Extract.UseVisualStyleBackColor = true;
            this.btn_Extract.Click += new EventHandler(this.btn_Extract_Click);
            this.btn_settings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_settings.Location = new Point(12, 404);
            this.btn_settings.Name = "btn_settings";
            this.btn_settings.Size = new Size(95, 23);
            this.btn_settings.TabIndex = 2;
            this.btn_settings.Text = "Settings";
            this.btn_settings.UseVisualStyleBackColor = true;
            this.btn_settings.Click += new EventHandler(this.btn_settings_Click);
            this.grp_lift.Controls.Add(this.dbl_SazeFondLiftBarDist);
            this.grp_lift.Controls.Add(this.cmb_SazeFondLiftBarSize);
            this.grp_lift.Controls.Add(this.label2);
            this.grp_lift.Controls.Add(this.label8);
            this.grp_lift.Enabled = false;
            this.grp_lift.ForeColor = Color.Navy;
            this.grp_lift.Location = new Point(159, 420);
            this.grp_lift.Name = "grp_lift";
            this.grp_lift.Size = new Size(206, 93);
            this.grp_lift.TabIndex = 20;
            this.grp_lift.TabStop = false;
            this.grp_lift.Text = "Lift Well Reinforcement";
            this.grp_lift.Visible = false;
            this.dbl_SazeFondLiftBarDist.ForeColor = Color.Black;
            this.dbl_SazeFondLiftBarDist.Location = new Point(132, 56);
            this.dbl_SazeFondLiftBarDist.Name = "dbl_SazeFondLiftBarDist";
            this.dbl_SazeFondLiftBarDist.Size = new Size(62, 20);
            this.dbl_SazeFondLiftBarDist.TabIndex = 1;
            this.dbl_SazeFondLiftBarDist.Leave += new EventHandler(this.form_Leave);
            this.cmb_SazeFondLiftBarSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFondLiftBarSize.ForeColor = Color.Black;
            this.cmb_SazeFondLiftBarSize.FormattingEnabled = true;
            this.cmb_SazeFondLiftBarSize.Location = new Point(132, 29);
            this.cmb_SazeFondLiftBarSize.Name = "cmb_SazeFondLiftBarSize";
            this.cmb_SazeFondLiftBarSize.Size = new Size(62, 21);
            this.cmb_SazeFondLiftBarSize.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(57, 13);
            this.label2.Text = "Rebar size";
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.Black;
            this.label8.Location = new Point(12, 59);
            this.label8.Name = "label8";
            this.label8.Size = new Size(72, 13);
            this.label8.Text = "Distance (cm)";
            this.grp_wall.Controls.Add(this.dbl_SazeFondWallBarDist);
            this.grp_wall.Controls.Add(this.cmb_SazeFondWallBarSize);
            this.grp_wall.Controls.Add(this.label12);
            this.grp_wall.Controls.Add(this.label13);
            this.grp_wall.ForeColor = Color.Navy;
            this.grp_wall.Location = new Point(601, 108);
            this.grp_wall.Name = "grp_wall";
            this.grp_wall.Size = new Size(206, 93);
            this.grp_wall.TabIndex = 21;
            this.grp_wall.TabStop = false;
            this.grp_wall.Text = "Connection Walls Reinforcement";
            this.dbl_SazeFondWallBarDist.ForeColor = Color.Black;
            this.dbl_SazeFondWallBarDist.Location = new Point(132, 51);
            this.dbl_SazeFondWallBarDist.Name = "dbl_SazeFondWallBarDist";
            this.dbl_SazeFondWallBarDist.Size = new Size(62, 20);
            this.dbl_SazeFondWallBarDist.TabIndex = 1;
            this.dbl_SazeFondWallBarDist.Leave += new EventHandler(this.form_Leave);
            this.cmb_SazeFondWallBarSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFondWallBarSize.ForeColor = Color.Black;
            this.cmb_SazeFondWallBarSize.FormattingEnabled = true;
            this.cmb_SazeFondWallBarSize.Location = new Point(132, 21);
            this.cmb_SazeFondWallBarSize.Name = "cmb_SazeFondWallBarSize";
            this.cmb_SazeFondWallBarSize.Size = new Size(62, 21);
            this.cmb_SazeFondWallBarSize.TabIndex = 0;
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Black;
            this.label12.Location = new Point(12, 27);
            this.label12.Name = "label12";
            this.label12.Size = new Size(57, 13);
            this.label12.Text = "Rebar size";
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(12, 54);
            this.label13.Name = "label13";
            this.label13.Size = new Size(72, 13);
            this.label13.Text = "Distance (cm)";
            this.btn_Apply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Apply.ImeMode = ImeMode.NoControl;
            this.btn_Apply.Location = new Point(456, 404);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new Size(75, 23);
            this.btn_Apply.TabIndex = 3;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseCompatibleTextRendering = true;
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new EventHandler(this.btn_Apply_Click);
            this.tree_FondsSlabs.AllowNull = true;
            this.tree_FondsSlabs.HideSelection = false;
            this.tree_FondsSlabs.ImageKey = "s-off";
            this.tree_FondsSlabs.ImageList = this.imageList1;
            this.tree_FondsSlabs.Location = new Point(12, 29);
            this.tree_FondsSlabs.Name = "tree_FondsSlabs";
            this.tree_FondsSlabs.SelectedImageKey = "s-on";
            this.tree_FondsSlabs.ShowRootLines = false;
            this.tree_FondsSlabs.Size = new Size(121, 308);
            this.tree_FondsSlabs.TabIndex = 0;
            this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "s-off.png");
            this.imageList1.Images.SetKeyName(1, "s-on.png");
            this.pictureBox1.Location = new Point(140, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(450, 328);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.btn_expand.Expand = 220;
            this.btn_expand.Location = new Point(782, 404);
            this.btn_expand.MakeParentCentered = false;
            this.btn_expand.Name = "btn_expand";
            this.btn_expand.TabIndex = 7;
            this.btn_expand.UseVisualStyleBackColor = true;
            this.groupBox2.Controls.Add(this.int_SazeFond_StrapBeam_MainBarNum);
            this.groupBox2.Controls.Add(this.dbl_SazeFond_StrapBeam_JoiningGap);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.cmb_SazeFond_StrapBeam_AddBarSize);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.cmb_SazeFond_StrapBeam_MainBarSize);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.ForeColor = Color.Navy;
            this.groupBox2.Location = new Point(601, 207);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(206, 183);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Connecting Beams Reinforcement";
            this.int_SazeFond_StrapBeam_MainBarNum.AllowNegative = false;
            this.int_SazeFond_StrapBeam_MainBarNum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.int_SazeFond_StrapBeam_MainBarNum.ForeColor = SystemColors.ControlText;
            this.int_SazeFond_StrapBeam_MainBarNum.Label = "Number of main bars";
            this.int_SazeFond_StrapBeam_MainBarNum.Location = new Point(132, 29);
            this.int_SazeFond_StrapBeam_MainBarNum.Minimum = 2;
            this.int_SazeFond_StrapBeam_MainBarNum.Name = "int_SazeFond_StrapBeam_MainBarNum";
            this.int_SazeFond_StrapBeam_MainBarNum.Size = new Size(62, 20);
            this.int_SazeFond_StrapBeam_MainBarNum.TabIndex = 0;
            this.dbl_SazeFond_StrapBeam_JoiningGap.AllowNegative = false;
            this.dbl_SazeFond_StrapBeam_JoiningGap.AllowZero = true;
            this.dbl_SazeFond_StrapBeam_JoiningGap.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dbl_SazeFond_StrapBeam_JoiningGap.ForeColor = SystemColors.ControlText;
            this.dbl_SazeFond_StrapBeam_JoiningGap.Label = "Max.  Joining gap of Beams";
            this.dbl_SazeFond_StrapBeam_JoiningGap.Location = new Point(132, 113);
            this.dbl_SazeFond_StrapBeam_JoiningGap.Name = "dbl_SazeFond_StrapBeam_JoiningGap";
            this.dbl_SazeFond_StrapBeam_JoiningGap.Size = new Size(62, 20);
            this.dbl_SazeFond_StrapBeam_JoiningGap.TabIndex = 3;
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Location = new Point(12, 113);
            this.label6.Name = "label6";
            this.label6.Size = new Size(106, 32);
            this.label6.Text = "Max.  joining gap of beams (cm)";
            this.cmb_SazeFond_StrapBeam_AddBarSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFond_StrapBeam_AddBarSize.ForeColor = Color.Black;
            this.cmb_SazeFond_StrapBeam_AddBarSize.FormattingEnabled = true;
            this.cmb_SazeFond_StrapBeam_AddBarSize.Location = new Point(132, 82);
            this.cmb_SazeFond_StrapBeam_AddBarSize.Name = "cmb_SazeFond_StrapBeam_AddBarSize";
            this.cmb_SazeFond_StrapBeam_AddBarSize.Size = new Size(62, 21);
            this.cmb_SazeFond_StrapBeam_AddBarSize.TabIndex = 2;
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(12, 88);
            this.label5.Name = "label5";
            this.label5.Size = new Size(86, 13);
            this.label5.Text = "Added rebar size";
            this.cmb_SazeFond_StrapBeam_MainBarSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFond_StrapBeam_MainBarSize.ForeColor = Color.Black;
            this.cmb_SazeFond_StrapBeam_MainBarSize.FormattingEnabled = true;
            this.cmb_SazeFond_StrapBeam_MainBarSize.Location = new Point(132, 55);
            this.cmb_SazeFond_StrapBeam_MainBarSize.Name = "cmb_SazeFond_StrapBeam_MainBarSize";
            this.cmb_SazeFond_StrapBeam_MainBarSize.Size = new Size(62, 21);
            this.cmb_SazeFond_StrapBeam_MainBarSize.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new Size(78, 13);
            this.label3.Text = "Main rebar size";
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(12, 32);
            this.label4.Name = "label4";
            this.label4.Size = new Size(113, 13);
            this.label4.Text = "Number of main rebars";
            this.groupBox1.Controls.Add(this.db_SazeFondDropBarDist);
            this.groupBox1.Controls.Add(this.cmb_SazeFondDropBarSize);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.ForeColor = Color.Navy;
            this.groupBox1.Location = new Point(601, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(206, 93);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Drop Reinforcement";
            this.db_SazeFondDropBarDist.ForeColor = Color.Black;
            this.db_SazeFondDropBarDist.Location = new Point(132, 56);
            this.db_SazeFondDropBarDist.Name = "db_SazeFondDropBarDist";
            this.db_SazeFondDropBarDist.Size = new Size(62, 20);
            this.db_SazeFondDropBarDist.TabIndex = 1;
            this.cmb_SazeFondDropBarSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_SazeFondDropBarSize.ForeColor = Color.Black;
            this.cmb_SazeFondDropBarSize.FormattingEnabled = true;
            this.cmb_SazeFondDropBarSize.Location = new Point(132, 29);
            this.cmb_SazeFondDropBarSize.Name = "cmb_SazeFondDropBarSize";
            this.cmb_SazeFondDropBarSize.Size = new Size(62, 21);
            this.cmb_SazeFondDropBarSize.TabIndex = 0;
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(12, 32);
            this.label7.Name = "label7";
            this.label7.Size = new Size(57, 13);
            this.label7.Text = "Rebar size";
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(12, 59);
            this.label9.Name = "label9";
            this.label9.Size = new Size(72, 13);
            this.label9.Text = "Distance (cm)";
            this.chk_SazeFondImposeMinimumReinf.AllowNull = true;
            this.chk_SazeFondImposeMinimumReinf.AutoSize = true;
            this.chk_SazeFondImposeMinimumReinf.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chk_SazeFondImposeMinimumReinf.ForeColor = Color.Black;
            this.chk_SazeFondImposeMinimumReinf.Location = new Point(140, 359);
            this.chk_SazeFondImposeMinimumReinf.Name = "chk_SazeFondImposeMinimumReinf";
            this.chk_SazeFondImposeMinimumReinf.Size = new Size(182, 18);
            this.chk_SazeFondImposeMinimumReinf.TabIndex = 49;
            this.chk_SazeFondImposeMinimumReinf.Tag = "Impose minimum reinforcement";
            this.chk_SazeFondImposeMinimumReinf.Text = "Impose minimum reinforcement";
            this.chk_SazeFondImposeMinimumReinf.UseCompatibleTextRendering = true;
            this.chk_SazeFondImposeMinimumReinf.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new Size(814, 439);
            this.Controls.Add(this.chk_SazeFondImposeMinimumReinf);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Extract);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn_expand);
            this.Controls.Add(this.btn_settings);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tree_FondsSlabs);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.grp_wall);
            this.Controls.Add(this.grp_lift);
            this.Controls.Add(this.lineSeparator1);
            this.Controls.Add(this.help);
            this.Controls.Add(this.close);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.label1);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.Name = "AdvFondExtract";
            this.Text = "Reinforcement";
            this.grp_lift.ResumeLayout(false);
            this.grp_lift.PerformLayout();
            this.grp_wall.ResumeLayout(false);
            this.grp_wall.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
