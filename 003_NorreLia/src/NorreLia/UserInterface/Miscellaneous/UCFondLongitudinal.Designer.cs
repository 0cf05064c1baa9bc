using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCFondLongitudinal : UCBase
    {
        private IContainer components;
        private GroupBox groupBox8;
        private DoubleBox dbl_SazeFondIgnoreLength;
        private DoubleBox dbl_SazeFondBarLengthEquality;
        private Label lbl_ignore;
        private Label lbl_equality;
        private DoubleBox dbl_SazeFondBarMergeDistance;
        private Label label1;
        private GroupBox groupBox1;
        private CheckBox chk_SazeFondAlignAddBarLeader;
        private CheckBox chk_SazeFondDrawExtensionDimMeasure;
        private CheckBox chk_SazeFondDrawExtensionDim;
        private GroupBox groupBox2;
        private DoubleBox dbl_SazeFondPlanVHook;
        private Label Label14;
        private GroupBox groupBox4;
        private Label lable10;
        private Label label4;
        private Label label5;
        private ComboBox cmb_SazeFondStrapBeamLayer;
        private Label label11;
        private ComboBox cmb_SazeFondDrawCornerRebarWith;
        private ComboBox cmb_SazeFondDrawLiftRebarWith;
        private ComboBox cmb_SazeFondDrawDropRebarWith;
        private GroupBox groupBox5;
        private DoubleBox dbl_SazeFondHorCoverBot;
        private DoubleBox dbl_SazeFondHorCoverTop;
        private RadioButton rdo_SazeFondHorCoverCustom;
        private RadioButton rdo_SazeFondHorCoverSource;
        private Label cl_cov_bot_text;
        private Label cl_cov_top_text;

        public UCFondLongitudinal()
        {
            components = null;
            InitializeComponent();
        }

        public override void OnReady()
        {
            base.OnReady();
            cmb_SazeFondStrapBeamLayer.Values.Clear();
            cmb_SazeFondDrawCornerRebarWith.Values.Clear();
            cmb_SazeFondDrawDropRebarWith.Values.Clear();
            cmb_SazeFondDrawLiftRebarWith.Values.Clear();
            var values = cmb_SazeFondStrapBeamLayer.Values;
            string[] strArray = { "A", "B", "Other" };
            values.AddRange(strArray);
            cmb_SazeFondDrawCornerRebarWith.Values.AddRange(new string[3]
            {
                "Main rebars",
                "Added rebars",
                "Other"
            });
            cmb_SazeFondDrawDropRebarWith.Values.AddRange(new string[3]
            {
                "Main rebars",
                "Added rebars",
                "Other"
            });
            cmb_SazeFondDrawLiftRebarWith.Values.AddRange(new string[3]
            {
                "Main rebars",
                "Added rebars",
                "Other"
            });
        }

        public override void OnRun()
        {
            base.OnRun();
            Binder.Bind(chk_SazeFondDrawExtensionDimMeasure, "enabled", chk_SazeFondDrawExtensionDim);
            Binder.Bind(dbl_SazeFondHorCoverBot, "enabled", rdo_SazeFondHorCoverCustom);
            Binder.Bind(dbl_SazeFondHorCoverTop, "enabled", rdo_SazeFondHorCoverCustom);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBox8 = new GroupBox();
            dbl_SazeFondBarLengthEquality = new DoubleBox();
            dbl_SazeFondBarMergeDistance = new DoubleBox();
            label1 = new Label();
            dbl_SazeFondIgnoreLength = new DoubleBox();
            lbl_ignore = new Label();
            lbl_equality = new Label();
            groupBox1 = new GroupBox();
            chk_SazeFondAlignAddBarLeader = new CheckBox();
            chk_SazeFondDrawExtensionDimMeasure = new CheckBox();
            chk_SazeFondDrawExtensionDim = new CheckBox();
            groupBox2 = new GroupBox();
            dbl_SazeFondPlanVHook = new DoubleBox();
            Label14 = new Label();
            groupBox4 = new GroupBox();
            cmb_SazeFondDrawLiftRebarWith = new ComboBox();
            cmb_SazeFondDrawDropRebarWith = new ComboBox();
            cmb_SazeFondDrawCornerRebarWith = new ComboBox();
            cmb_SazeFondStrapBeamLayer = new ComboBox();
            label11 = new Label();
            lable10 = new Label();
            label4 = new Label();
            label5 = new Label();
            groupBox5 = new GroupBox();
            dbl_SazeFondHorCoverBot = new DoubleBox();
            dbl_SazeFondHorCoverTop = new DoubleBox();
            rdo_SazeFondHorCoverCustom = new RadioButton();
            rdo_SazeFondHorCoverSource = new RadioButton();
            cl_cov_bot_text = new Label();
            cl_cov_top_text = new Label();
            groupBox8.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            SuspendLayout();
            groupBox8.Controls.Add(dbl_SazeFondBarLengthEquality);
            groupBox8.Controls.Add(dbl_SazeFondBarMergeDistance);
            groupBox8.Controls.Add(label1);
            groupBox8.Controls.Add(dbl_SazeFondIgnoreLength);
            groupBox8.Controls.Add(lbl_ignore);
            groupBox8.Controls.Add(lbl_equality);
            groupBox8.ForeColor = Color.Navy;
            groupBox8.Location = new Point(4, 9);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(263, 119);
            groupBox8.TabIndex = 0;
            groupBox8.TabStop = false;
            groupBox8.Text = "Rebars Lengths";
            dbl_SazeFondBarLengthEquality.AllowNegative = false;
            dbl_SazeFondBarLengthEquality.AllowZero = true;
            dbl_SazeFondBarLengthEquality.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dbl_SazeFondBarLengthEquality.ForeColor = SystemColors.ControlText;
            dbl_SazeFondBarLengthEquality.Label = "Max. Tolerance of bars length ";
            dbl_SazeFondBarLengthEquality.Location = new Point(192, 45);
            dbl_SazeFondBarLengthEquality.Name = "dbl_SazeFondBarLengthEquality";
            dbl_SazeFondBarLengthEquality.Size = new Size(62, 20);
            dbl_SazeFondBarLengthEquality.TabIndex = 1;
            dbl_SazeFondBarMergeDistance.AllowNegative = false;
            dbl_SazeFondBarMergeDistance.AllowZero = true;
            dbl_SazeFondBarMergeDistance.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dbl_SazeFondBarMergeDistance.ForeColor = SystemColors.ControlText;
            dbl_SazeFondBarMergeDistance.Label = "Max.  Joining gap";
            dbl_SazeFondBarMergeDistance.Location = new Point(192, 72);
            dbl_SazeFondBarMergeDistance.Name = "dbl_SazeFondBarMergeDistance";
            dbl_SazeFondBarMergeDistance.Size = new Size(62, 20);
            dbl_SazeFondBarMergeDistance.TabIndex = 2;
            label1.AutoSize = true;
            label1.ForeColor = SystemColors.ControlText;
            label1.Location = new Point(6, 75);
            label1.Name = "label1";
            label1.Size = new Size(101, 13);
            label1.Text = "Gap limit to join (cm)";
            dbl_SazeFondIgnoreLength.AllowNegative = false;
            dbl_SazeFondIgnoreLength.AllowZero = true;
            dbl_SazeFondIgnoreLength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dbl_SazeFondIgnoreLength.ForeColor = SystemColors.ControlText;
            dbl_SazeFondIgnoreLength.Label = "Max. disregarding length";
            dbl_SazeFondIgnoreLength.Location = new Point(192, 19);
            dbl_SazeFondIgnoreLength.Name = "dbl_SazeFondIgnoreLength";
            dbl_SazeFondIgnoreLength.Size = new Size(62, 20);
            dbl_SazeFondIgnoreLength.TabIndex = 0;
            lbl_ignore.AutoSize = true;
            lbl_ignore.ForeColor = SystemColors.ControlText;
            lbl_ignore.Location = new Point(6, 22);
            lbl_ignore.Name = "lbl_ignore";
            lbl_ignore.Size = new Size(143, 13);
            lbl_ignore.Text = "Disregarding limit to omit (cm)";
            lbl_equality.AutoSize = true;
            lbl_equality.ForeColor = SystemColors.ControlText;
            lbl_equality.Location = new Point(6, 48);
            lbl_equality.Name = "lbl_equality";
            lbl_equality.Size = new Size(150, 13);
            lbl_equality.Text = "Dissimilarity limit to merge (cm) ";
            groupBox1.Controls.Add(chk_SazeFondAlignAddBarLeader);
            groupBox1.Controls.Add(chk_SazeFondDrawExtensionDimMeasure);
            groupBox1.Controls.Add(chk_SazeFondDrawExtensionDim);
            groupBox1.ForeColor = Color.Navy;
            groupBox1.Location = new Point(273, 9);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(234, 120);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Dimensions and Leaders in Layout";
            chk_SazeFondAlignAddBarLeader.AllowNull = true;
            chk_SazeFondAlignAddBarLeader.AutoSize = true;
            chk_SazeFondAlignAddBarLeader.ForeColor = SystemColors.ControlText;
            chk_SazeFondAlignAddBarLeader.Location = new Point(12, 85);
            chk_SazeFondAlignAddBarLeader.Name = "chk_SazeFondAlignAddBarLeader";
            chk_SazeFondAlignAddBarLeader.Size = new Size(173, 17);
            chk_SazeFondAlignAddBarLeader.TabIndex = 2;
            chk_SazeFondAlignAddBarLeader.Text = "Align leader with rebar direction";
            chk_SazeFondAlignAddBarLeader.UseVisualStyleBackColor = true;
            chk_SazeFondDrawExtensionDimMeasure.AllowNull = true;
            chk_SazeFondDrawExtensionDimMeasure.AutoSize = true;
            chk_SazeFondDrawExtensionDimMeasure.ForeColor = SystemColors.ControlText;
            chk_SazeFondDrawExtensionDimMeasure.Location = new Point(44, 48);
            chk_SazeFondDrawExtensionDimMeasure.Name = "chk_SazeFondDrawExtensionDimMeasure";
            chk_SazeFondDrawExtensionDimMeasure.Size = new Size(86, 17);
            chk_SazeFondDrawExtensionDimMeasure.TabIndex = 1;
            chk_SazeFondDrawExtensionDimMeasure.Text = "Include texts";
            chk_SazeFondDrawExtensionDimMeasure.UseVisualStyleBackColor = true;
            chk_SazeFondDrawExtensionDim.AllowNull = true;
            chk_SazeFondDrawExtensionDim.AutoSize = true;
            chk_SazeFondDrawExtensionDim.ForeColor = SystemColors.ControlText;
            chk_SazeFondDrawExtensionDim.Location = new Point(12, 25);
            chk_SazeFondDrawExtensionDim.Name = "chk_SazeFondDrawExtensionDim";
            chk_SazeFondDrawExtensionDim.Size = new Size(174, 17);
            chk_SazeFondDrawExtensionDim.TabIndex = 0;
            chk_SazeFondDrawExtensionDim.Text = "Draw dimensions for rebar zone";
            chk_SazeFondDrawExtensionDim.UseVisualStyleBackColor = true;
            groupBox2.Controls.Add(dbl_SazeFondPlanVHook);
            groupBox2.Controls.Add(Label14);
            groupBox2.ForeColor = Color.Navy;
            groupBox2.Location = new Point(4, 134);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(190, 148);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Miscellaneous";
            dbl_SazeFondPlanVHook.AllowNegative = false;
            dbl_SazeFondPlanVHook.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dbl_SazeFondPlanVHook.ForeColor = SystemColors.ControlText;
            dbl_SazeFondPlanVHook.Label = "Visual Hook Length";
            dbl_SazeFondPlanVHook.Location = new Point(119, 23);
            dbl_SazeFondPlanVHook.Name = "dbl_SazeFondPlanVHook";
            dbl_SazeFondPlanVHook.Size = new Size(62, 20);
            dbl_SazeFondPlanVHook.TabIndex = 0;
            Label14.AutoSize = true;
            Label14.ForeColor = SystemColors.ControlText;
            Label14.Location = new Point(6, 26);
            Label14.Name = "Label14";
            Label14.Size = new Size(94, 13);
            Label14.Text = "Visual hook length";
            groupBox4.Controls.Add(cmb_SazeFondDrawLiftRebarWith);
            groupBox4.Controls.Add(cmb_SazeFondDrawDropRebarWith);
            groupBox4.Controls.Add(cmb_SazeFondDrawCornerRebarWith);
            groupBox4.Controls.Add(cmb_SazeFondStrapBeamLayer);
            groupBox4.Controls.Add(label11);
            groupBox4.Controls.Add(lable10);
            groupBox4.Controls.Add(label4);
            groupBox4.Controls.Add(label5);
            groupBox4.ForeColor = Color.Navy;
            groupBox4.Location = new Point(202, 135);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(305, 147);
            groupBox4.TabIndex = 4;
            groupBox4.TabStop = false;
            groupBox4.Text = "Instructions";
            cmb_SazeFondDrawLiftRebarWith.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmb_SazeFondDrawLiftRebarWith.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_SazeFondDrawLiftRebarWith.ForeColor = SystemColors.ControlText;
            cmb_SazeFondDrawLiftRebarWith.FormatString = "N0";
            cmb_SazeFondDrawLiftRebarWith.FormattingEnabled = true;
            cmb_SazeFondDrawLiftRebarWith.Location = new Point(208, 81);
            cmb_SazeFondDrawLiftRebarWith.Name = "cmb_SazeFondDrawLiftRebarWith";
            cmb_SazeFondDrawLiftRebarWith.OnlyFromList = false;
            cmb_SazeFondDrawLiftRebarWith.Size = new Size(85, 21);
            cmb_SazeFondDrawLiftRebarWith.TabIndex = 42;
            cmb_SazeFondDrawLiftRebarWith.Value = "";
            cmb_SazeFondDrawDropRebarWith.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmb_SazeFondDrawDropRebarWith.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_SazeFondDrawDropRebarWith.ForeColor = SystemColors.ControlText;
            cmb_SazeFondDrawDropRebarWith.FormatString = "N0";
            cmb_SazeFondDrawDropRebarWith.FormattingEnabled = true;
            cmb_SazeFondDrawDropRebarWith.Location = new Point(208, 54);
            cmb_SazeFondDrawDropRebarWith.Name = "cmb_SazeFondDrawDropRebarWith";
            cmb_SazeFondDrawDropRebarWith.OnlyFromList = false;
            cmb_SazeFondDrawDropRebarWith.Size = new Size(85, 21);
            cmb_SazeFondDrawDropRebarWith.TabIndex = 41;
            cmb_SazeFondDrawDropRebarWith.Value = "";
            cmb_SazeFondDrawCornerRebarWith.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmb_SazeFondDrawCornerRebarWith.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_SazeFondDrawCornerRebarWith.ForeColor = SystemColors.ControlText;
            cmb_SazeFondDrawCornerRebarWith.FormatString = "N0";
            cmb_SazeFondDrawCornerRebarWith.FormattingEnabled = true;
            ((System.Windows.Forms.ComboBox)cmb_SazeFondDrawCornerRebarWith).Items.AddRange(new object[]
            {
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc."
            });
            cmb_SazeFondDrawCornerRebarWith.Location = new Point(208, 27);
            cmb_SazeFondDrawCornerRebarWith.Name = "cmb_SazeFondDrawCornerRebarWith";
            cmb_SazeFondDrawCornerRebarWith.OnlyFromList = false;
            cmb_SazeFondDrawCornerRebarWith.Size = new Size(85, 21);
            cmb_SazeFondDrawCornerRebarWith.TabIndex = 40;
            cmb_SazeFondDrawCornerRebarWith.Value = "";
            cmb_SazeFondDrawCornerRebarWith.Values.AddRange(new object[]
            {
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc.",
                "Main Rebar",
                "Added Rebar",
                "Misc."
            });
            cmb_SazeFondStrapBeamLayer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmb_SazeFondStrapBeamLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_SazeFondStrapBeamLayer.ForeColor = SystemColors.ControlText;
            cmb_SazeFondStrapBeamLayer.FormatString = "N0";
            cmb_SazeFondStrapBeamLayer.FormattingEnabled = true;
            cmb_SazeFondStrapBeamLayer.Location = new Point(208, 108);
            cmb_SazeFondStrapBeamLayer.Name = "cmb_SazeFondStrapBeamLayer";
            cmb_SazeFondStrapBeamLayer.OnlyFromList = false;
            cmb_SazeFondStrapBeamLayer.Size = new Size(85, 21);
            cmb_SazeFondStrapBeamLayer.TabIndex = 38;
            cmb_SazeFondStrapBeamLayer.Value = "";
            label11.AutoSize = true;
            label11.ForeColor = SystemColors.ControlText;
            label11.Location = new Point(6, 111);
            label11.Name = "label11";
            label11.Size = new Size(204, 13);
            label11.Text = "Draw connecting beams rebars with  layer";
            lable10.AutoSize = true;
            lable10.ForeColor = SystemColors.ControlText;
            lable10.Location = new Point(6, 84);
            lable10.Name = "lable10";
            lable10.Size = new Size(99, 13);
            lable10.Text = "Draw lift rebars with";
            label4.AutoSize = true;
            label4.ForeColor = SystemColors.ControlText;
            label4.Location = new Point(6, 30);
            label4.Name = "label4";
            label4.Size = new Size(119, 13);
            label4.Text = "Draw corner rebars with";
            label5.AutoSize = true;
            label5.ForeColor = SystemColors.ControlText;
            label5.Location = new Point(6, 57);
            label5.Name = "label5";
            label5.Size = new Size(110, 13);
            label5.Text = "Draw drop rebars with";
            groupBox5.Controls.Add(dbl_SazeFondHorCoverBot);
            groupBox5.Controls.Add(dbl_SazeFondHorCoverTop);
            groupBox5.Controls.Add(rdo_SazeFondHorCoverCustom);
            groupBox5.Controls.Add(rdo_SazeFondHorCoverSource);
            groupBox5.Controls.Add(cl_cov_bot_text);
            groupBox5.Controls.Add(cl_cov_top_text);
            groupBox5.ForeColor = Color.Navy;
            groupBox5.Location = new Point(4, 288);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(282, 117);
            groupBox5.TabIndex = 17;
            groupBox5.TabStop = false;
            groupBox5.Text = "Horizontal Cover";
            dbl_SazeFondHorCoverBot.AllowNegative = false;
            dbl_SazeFondHorCoverBot.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            dbl_SazeFondHorCoverBot.ForeColor = SystemColors.ControlText;
            dbl_SazeFondHorCoverBot.Label = "Bottom horizontal cover";
            dbl_SazeFondHorCoverBot.Location = new Point(211, 89);
            dbl_SazeFondHorCoverBot.Name = "dbl_SazeFondHorCoverBot";
            dbl_SazeFondHorCoverBot.Size = new Size(62, 20);
            dbl_SazeFondHorCoverBot.TabIndex = 3;
            dbl_SazeFondHorCoverTop.AllowNegative = false;
            dbl_SazeFondHorCoverTop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            dbl_SazeFondHorCoverTop.ForeColor = SystemColors.ControlText;
            dbl_SazeFondHorCoverTop.Label = "Top horizontal cover";
            dbl_SazeFondHorCoverTop.Location = new Point(211, 63);
            dbl_SazeFondHorCoverTop.Name = "dbl_SazeFondHorCoverTop";
            dbl_SazeFondHorCoverTop.Size = new Size(62, 20);
            dbl_SazeFondHorCoverTop.TabIndex = 2;
            rdo_SazeFondHorCoverCustom.AllowNull = true;
            rdo_SazeFondHorCoverCustom.AutoSize = true;
            rdo_SazeFondHorCoverCustom.ForeColor = SystemColors.ControlText;
            rdo_SazeFondHorCoverCustom.Label = "custom cover";
            rdo_SazeFondHorCoverCustom.Location = new Point(8, 42);
            rdo_SazeFondHorCoverCustom.Name = "rdo_SazeFondHorCoverCustom";
            rdo_SazeFondHorCoverCustom.Size = new Size(60, 17);
            rdo_SazeFondHorCoverCustom.TabIndex = 1;
            rdo_SazeFondHorCoverCustom.TabStop = true;
            rdo_SazeFondHorCoverCustom.Text = "Custom";
            rdo_SazeFondHorCoverCustom.UseVisualStyleBackColor = true;
            rdo_SazeFondHorCoverSource.AllowNull = true;
            rdo_SazeFondHorCoverSource.AutoSize = true;
            rdo_SazeFondHorCoverSource.ForeColor = SystemColors.ControlText;
            rdo_SazeFondHorCoverSource.Label = "source cover";
            rdo_SazeFondHorCoverSource.Location = new Point(8, 19);
            rdo_SazeFondHorCoverSource.Name = "rdo_SazeFondHorCoverSource";
            rdo_SazeFondHorCoverSource.Size = new Size(244, 17);
            rdo_SazeFondHorCoverSource.TabIndex = 0;
            rdo_SazeFondHorCoverSource.TabStop = true;
            rdo_SazeFondHorCoverSource.Text = "Use vertical cover values from source program";
            rdo_SazeFondHorCoverSource.UseVisualStyleBackColor = true;
            cl_cov_bot_text.AutoSize = true;
            cl_cov_bot_text.ForeColor = SystemColors.ControlText;
            cl_cov_bot_text.Location = new Point(25, 92);
            cl_cov_bot_text.Name = "cl_cov_bot_text";
            cl_cov_bot_text.Size = new Size(95, 13);
            cl_cov_bot_text.Text = "Bottom rebars (cm)";
            cl_cov_top_text.AutoSize = true;
            cl_cov_top_text.ForeColor = SystemColors.ControlText;
            cl_cov_top_text.Location = new Point(25, 66);
            cl_cov_top_text.Name = "cl_cov_top_text";
            cl_cov_top_text.Size = new Size(81, 13);
            cl_cov_top_text.Text = "Top rebars (cm)";
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox5);
            Controls.Add(groupBox4);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(groupBox8);
            Name = "UCFondLongitudinal";
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ResumeLayout(false);
        }
    }
}
