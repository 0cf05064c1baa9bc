using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCBeamSection : UCBase
    {
        #region component designer generated code

        private System.ComponentModel.IContainer components = null;


      
        private System.Windows.Forms.GroupBox groupBox4;
        private ComboBox cmb_beamSecScale;
        private Label Label5;
        private Label Label3;
        private Label Label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private Label label7;
        private Label label8;
        private DoubleBox dbl_DistOfSecSignBot;
        private DoubleBox dbl_DistOfSecSignTop;
        private System.Windows.Forms.GroupBox groupBox2;
        private IntBox int_startAt1;
        private TextBox txt_startAt0;
        private Label label1;
        private Label label4;
        private RadioButton rdo_BeamSecIndexing1;
        private RadioButton rdo_BeamSecIndexing0;
        private System.Windows.Forms.GroupBox groupBox3;
  
        private Label label13;
        private Label label12;
        private DoubleBox dbl_BeamExcludeMiddleLength;
        private CheckBox chk_BeamExcludeMiddle;
        private DoubleBox dbl_BeamSecEndZoneFactor;
        private DoubleBox dbl_BeamSecFirstZoneFactor;
        private CheckBox chk_BeamSecEndZone;
        private CheckBox chk_BeamSecMiddleZone;
        private CheckBox chk_BeamSecFirstZone;
        private CheckBox chk_BeamAutoMakeSection;
        private CheckBox chk_ShowStirrupExpression;
        private DoubleBox dbl_BeamSecBarsizeFactor;
     




        private System.Windows.Forms.Panel panel1;
  
        private Label label6;
        private DoubleBox dbl_BeamSecMiddleZoneFactor;
        private CheckBox chk_BeamSecPickDimension;
        private System.Windows.Forms.Panel panel_end;
        private DoubleBox dbl_BeamExcludeEndLength;
        private CheckBox chk_BeamExcludeEnd;
        private System.Windows.Forms.Panel panel_first;
        private CheckBox chk_BeamExcludeFirst;
        private DoubleBox dbl_BeamExcludeFirstLength;
        private System.Windows.Forms.Panel panel_2nd;


        #endregion

        public UCBeamSection() {
            components = null;
            InitializeComponent();
        }

        public override void OnReady()
        {
            base.OnReady();

            cmb_beamSecScale.Values.Clear();
            cmb_beamSecScale.Values.AddRange(Assistant.ScaleList);
            cmb_beamSecScale.OnlyFromList = false;
           
        }
         
        public override void OnRun()
        {
            base.OnRun();
            Binder.Bind(panel1, "enabled", chk_BeamAutoMakeSection);


            Binder.Bind(dbl_BeamSecFirstZoneFactor, "enabled", chk_BeamSecFirstZone);
            Binder.Bind(label12, "enabled", chk_BeamSecFirstZone);
            Binder.Bind(panel_first, "enabled", chk_BeamSecFirstZone);
            Binder.Bind(dbl_BeamExcludeFirstLength, "enabled", chk_BeamExcludeFirst);

            Binder.Bind(dbl_BeamSecMiddleZoneFactor, "enabled", chk_BeamSecMiddleZone);
            Binder.Bind(label6, "enabled", chk_BeamSecMiddleZone);
            Binder.Bind(panel_2nd, "enabled", chk_BeamSecMiddleZone);
            Binder.Bind(dbl_BeamExcludeMiddleLength, "enabled", chk_BeamExcludeMiddle);

            Binder.Bind(dbl_BeamSecEndZoneFactor, "enabled", chk_BeamSecEndZone);
            Binder.Bind(label13, "enabled", chk_BeamSecEndZone);
            Binder.Bind(panel_end, "enabled", chk_BeamSecEndZone);
            Binder.Bind(dbl_BeamExcludeEndLength, "enabled", chk_BeamExcludeEnd);


            Binder.Bind(label4, "enabled", rdo_BeamSecIndexing0);
            Binder.Bind(txt_startAt0, "enabled", rdo_BeamSecIndexing0);

            Binder.Bind(label1, "enabled", rdo_BeamSecIndexing1);
            Binder.Bind(int_startAt1, "enabled", rdo_BeamSecIndexing1);


        }

        public override void OnSelect(System.EventArgs e)
        {
            base.OnSelect(e);


            if (e != null)
            {
                bool sectionIndexing = true;
                if (Parameters["BeamSecIndexing"] != null)
                    sectionIndexing = (bool)Parameters["BeamSecIndexing"];

                groupBox2.Enabled = sectionIndexing;
            }


        }

        private void txt_startAt0_TextChanged(object sender, System.EventArgs e)
        {
            if (txt_startAt0.Text != "")
            {
                if (txt_startAt0.Text.ToCharArray(0, 1)[0] < 'A' || txt_startAt0.Text.ToCharArray(0, 1)[0] > 'Z')
                {
                    txt_startAt0.Value = "";
                    txt_startAt0.Focus();

                }

                if (txt_startAt0.Text.Length>1)
                {
                    if (!txt_startAt0.Text.Substring(1).IsNumeric())
                    {
                        txt_startAt0.Value = txt_startAt0.Text.Substring(0,txt_startAt0.Text.Length-1);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chk_BeamSecPickDimension = new NorreLia.UserInterface.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_end = new System.Windows.Forms.Panel();
            this.dbl_BeamExcludeEndLength = new NorreLia.UserInterface.DoubleBox();
            this.chk_BeamExcludeEnd = new NorreLia.UserInterface.CheckBox();
            this.panel_first = new System.Windows.Forms.Panel();
            this.dbl_BeamExcludeFirstLength = new NorreLia.UserInterface.DoubleBox();
            this.chk_BeamExcludeFirst = new NorreLia.UserInterface.CheckBox();
            this.label6 = new Label();
            this.panel_2nd = new System.Windows.Forms.Panel();
            this.dbl_BeamExcludeMiddleLength = new NorreLia.UserInterface.DoubleBox();
            this.chk_BeamExcludeMiddle = new NorreLia.UserInterface.CheckBox();
            this.dbl_BeamSecMiddleZoneFactor = new NorreLia.UserInterface.DoubleBox();
            this.chk_BeamSecFirstZone = new NorreLia.UserInterface.CheckBox();
            this.label13 = new Label();
            this.chk_BeamSecMiddleZone = new NorreLia.UserInterface.CheckBox();
            this.label12 = new Label();
            this.chk_BeamSecEndZone = new NorreLia.UserInterface.CheckBox();
            this.dbl_BeamSecFirstZoneFactor = new NorreLia.UserInterface.DoubleBox();
            this.dbl_BeamSecEndZoneFactor = new NorreLia.UserInterface.DoubleBox();
            this.chk_BeamAutoMakeSection = new NorreLia.UserInterface.CheckBox();
            this.chk_ShowStirrupExpression = new NorreLia.UserInterface.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.int_startAt1 = new NorreLia.UserInterface.IntBox();
            this.txt_startAt0 = new NorreLia.UserInterface.TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.rdo_BeamSecIndexing1 = new NorreLia.UserInterface.RadioButton();
            this.rdo_BeamSecIndexing0 = new NorreLia.UserInterface.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dbl_DistOfSecSignBot = new NorreLia.UserInterface.DoubleBox();
            this.dbl_DistOfSecSignTop = new NorreLia.UserInterface.DoubleBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dbl_BeamSecBarsizeFactor = new NorreLia.UserInterface.DoubleBox();
            this.cmb_beamSecScale = new NorreLia.UserInterface.ComboBox();
            this.Label5 = new Label();
            this.Label3 = new Label();
            this.Label2 = new Label();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_end.SuspendLayout();
            this.panel_first.SuspendLayout();
            this.panel_2nd.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chk_BeamSecPickDimension);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.chk_BeamAutoMakeSection);
            this.groupBox3.Controls.Add(this.chk_ShowStirrupExpression);
            this.groupBox3.ForeColor = System.Drawing.Color.Navy;
            this.groupBox3.Location = new System.Drawing.Point(5, 179);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(501, 194);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Miscellaneous";
            // 
            // chk_BeamSecPickDimension
            // 
            this.chk_BeamSecPickDimension.AllowNull = true;
            this.chk_BeamSecPickDimension.AutoSize = true;
            this.chk_BeamSecPickDimension.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_BeamSecPickDimension.Location = new System.Drawing.Point(9, 159);
            this.chk_BeamSecPickDimension.Name = "chk_BeamSecPickDimension";
            this.chk_BeamSecPickDimension.Size = new System.Drawing.Size(181, 17);
            this.chk_BeamSecPickDimension.TabIndex = 22;
            this.chk_BeamSecPickDimension.Text = "Pick beam dimensions on screen";
            this.chk_BeamSecPickDimension.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel_end);
            this.panel1.Controls.Add(this.panel_first);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.panel_2nd);
            this.panel1.Controls.Add(this.dbl_BeamSecMiddleZoneFactor);
            this.panel1.Controls.Add(this.chk_BeamSecFirstZone);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.chk_BeamSecMiddleZone);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.chk_BeamSecEndZone);
            this.panel1.Controls.Add(this.dbl_BeamSecFirstZoneFactor);
            this.panel1.Controls.Add(this.dbl_BeamSecEndZoneFactor);
            this.panel1.Location = new System.Drawing.Point(25, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 73);
            this.panel1.TabIndex = 21;
            // 
            // panel_end
            // 
            this.panel_end.Controls.Add(this.dbl_BeamExcludeEndLength);
            this.panel_end.Controls.Add(this.chk_BeamExcludeEnd);
            this.panel_end.Location = new System.Drawing.Point(185, 48);
            this.panel_end.Name = "panel_end";
            this.panel_end.Size = new System.Drawing.Size(285, 22);
            this.panel_end.TabIndex = 29;
            // 
            // dbl_BeamExcludeEndLength
            // 
            this.dbl_BeamExcludeEndLength.AllowNegative = false;
            this.dbl_BeamExcludeEndLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_BeamExcludeEndLength.Label = "Distance of section sign from bottom border";
            this.dbl_BeamExcludeEndLength.Location = new System.Drawing.Point(185, 1);
            this.dbl_BeamExcludeEndLength.Name = "dbl_BeamExcludeEndLength";
            this.dbl_BeamExcludeEndLength.Size = new System.Drawing.Size(62, 20);
            this.dbl_BeamExcludeEndLength.TabIndex = 23;
            // 
            // chk_BeamExcludeEnd
            // 
            this.chk_BeamExcludeEnd.AllowNull = true;
            this.chk_BeamExcludeEnd.AutoSize = true;
            this.chk_BeamExcludeEnd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_BeamExcludeEnd.Location = new System.Drawing.Point(7, 4);
            this.chk_BeamExcludeEnd.Name = "chk_BeamExcludeEnd";
            this.chk_BeamExcludeEnd.Size = new System.Drawing.Size(271, 17);
            this.chk_BeamExcludeEnd.TabIndex = 22;
            this.chk_BeamExcludeEnd.Text = "Exclude beams with span <=                                cm";
            this.chk_BeamExcludeEnd.UseVisualStyleBackColor = true;
            // 
            // panel_first
            // 
            this.panel_first.Controls.Add(this.dbl_BeamExcludeFirstLength);
            this.panel_first.Controls.Add(this.chk_BeamExcludeFirst);
            this.panel_first.Location = new System.Drawing.Point(185, 1);
            this.panel_first.Name = "panel_first";
            this.panel_first.Size = new System.Drawing.Size(285, 22);
            this.panel_first.TabIndex = 28;
            // 
            // dbl_BeamExcludeFirstLength
            // 
            this.dbl_BeamExcludeFirstLength.AllowNegative = false;
            this.dbl_BeamExcludeFirstLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_BeamExcludeFirstLength.Label = "Distance of section sign from bottom border";
            this.dbl_BeamExcludeFirstLength.Location = new System.Drawing.Point(185, 1);
            this.dbl_BeamExcludeFirstLength.Name = "dbl_BeamExcludeFirstLength";
            this.dbl_BeamExcludeFirstLength.Size = new System.Drawing.Size(62, 20);
            this.dbl_BeamExcludeFirstLength.TabIndex = 33;
            // 
            // chk_BeamExcludeFirst
            // 
            this.chk_BeamExcludeFirst.AllowNull = true;
            this.chk_BeamExcludeFirst.AutoSize = true;
            this.chk_BeamExcludeFirst.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_BeamExcludeFirst.Location = new System.Drawing.Point(6, 3);
            this.chk_BeamExcludeFirst.Name = "chk_BeamExcludeFirst";
            this.chk_BeamExcludeFirst.Size = new System.Drawing.Size(271, 17);
            this.chk_BeamExcludeFirst.TabIndex = 32;
            this.chk_BeamExcludeFirst.Text = "Exclude beams with span <=                                cm";
            this.chk_BeamExcludeFirst.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(64, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.Text = "x Span";
            // 
            // panel_2nd
            // 
            this.panel_2nd.Controls.Add(this.dbl_BeamExcludeMiddleLength);
            this.panel_2nd.Controls.Add(this.chk_BeamExcludeMiddle);
            this.panel_2nd.Location = new System.Drawing.Point(185, 25);
            this.panel_2nd.Name = "panel_2nd";
            this.panel_2nd.Size = new System.Drawing.Size(285, 22);
            this.panel_2nd.TabIndex = 30;
            // 
            // dbl_BeamExcludeMiddleLength
            // 
            this.dbl_BeamExcludeMiddleLength.AllowNegative = false;
            this.dbl_BeamExcludeMiddleLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_BeamExcludeMiddleLength.Label = "Distance of section sign from bottom border";
            this.dbl_BeamExcludeMiddleLength.Location = new System.Drawing.Point(185, 1);
            this.dbl_BeamExcludeMiddleLength.Name = "dbl_BeamExcludeMiddleLength";
            this.dbl_BeamExcludeMiddleLength.Size = new System.Drawing.Size(62, 20);
            this.dbl_BeamExcludeMiddleLength.TabIndex = 19;
            // 
            // chk_BeamExcludeMiddle
            // 
            this.chk_BeamExcludeMiddle.AllowNull = true;
            this.chk_BeamExcludeMiddle.AutoSize = true;
            this.chk_BeamExcludeMiddle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_BeamExcludeMiddle.Location = new System.Drawing.Point(6, 2);
            this.chk_BeamExcludeMiddle.Name = "chk_BeamExcludeMiddle";
            this.chk_BeamExcludeMiddle.Size = new System.Drawing.Size(271, 17);
            this.chk_BeamExcludeMiddle.TabIndex = 16;
            this.chk_BeamExcludeMiddle.Text = "Exclude beams with span <=                                cm";
            this.chk_BeamExcludeMiddle.UseVisualStyleBackColor = true;
            // 
            // dbl_BeamSecMiddleZoneFactor
            // 
            this.dbl_BeamSecMiddleZoneFactor.AllowNegative = false;
            this.dbl_BeamSecMiddleZoneFactor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_BeamSecMiddleZoneFactor.Label = "Distance of section sign from bottom border";
            this.dbl_BeamSecMiddleZoneFactor.Location = new System.Drawing.Point(21, 24);
            this.dbl_BeamSecMiddleZoneFactor.Maximum = 0.45D;
            this.dbl_BeamSecMiddleZoneFactor.Minimum = 0.05D;
            this.dbl_BeamSecMiddleZoneFactor.Name = "dbl_BeamSecMiddleZoneFactor";
            this.dbl_BeamSecMiddleZoneFactor.ReadOnly = true;
            this.dbl_BeamSecMiddleZoneFactor.Size = new System.Drawing.Size(38, 20);
            this.dbl_BeamSecMiddleZoneFactor.TabIndex = 22;
            // 
            // chk_BeamSecFirstZone
            // 
            this.chk_BeamSecFirstZone.AllowNull = true;
            this.chk_BeamSecFirstZone.AutoSize = true;
            this.chk_BeamSecFirstZone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_BeamSecFirstZone.Location = new System.Drawing.Point(3, 4);
            this.chk_BeamSecFirstZone.Name = "chk_BeamSecFirstZone";
            this.chk_BeamSecFirstZone.Size = new System.Drawing.Size(15, 14);
            this.chk_BeamSecFirstZone.TabIndex = 9;
            this.chk_BeamSecFirstZone.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(65, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.Text = "x Span";
            // 
            // chk_BeamSecMiddleZone
            // 
            this.chk_BeamSecMiddleZone.AllowNull = true;
            this.chk_BeamSecMiddleZone.AutoSize = true;
            this.chk_BeamSecMiddleZone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_BeamSecMiddleZone.Location = new System.Drawing.Point(3, 27);
            this.chk_BeamSecMiddleZone.Name = "chk_BeamSecMiddleZone";
            this.chk_BeamSecMiddleZone.Size = new System.Drawing.Size(15, 14);
            this.chk_BeamSecMiddleZone.TabIndex = 10;
            this.chk_BeamSecMiddleZone.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(64, 5);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.Text = "x Span";
            // 
            // chk_BeamSecEndZone
            // 
            this.chk_BeamSecEndZone.AllowNull = true;
            this.chk_BeamSecEndZone.AutoSize = true;
            this.chk_BeamSecEndZone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_BeamSecEndZone.Location = new System.Drawing.Point(3, 51);
            this.chk_BeamSecEndZone.Name = "chk_BeamSecEndZone";
            this.chk_BeamSecEndZone.Size = new System.Drawing.Size(15, 14);
            this.chk_BeamSecEndZone.TabIndex = 11;
            this.chk_BeamSecEndZone.UseVisualStyleBackColor = true;
            // 
            // dbl_BeamSecFirstZoneFactor
            // 
            this.dbl_BeamSecFirstZoneFactor.AllowNegative = false;
            this.dbl_BeamSecFirstZoneFactor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_BeamSecFirstZoneFactor.Label = "Distance of section sign from bottom border";
            this.dbl_BeamSecFirstZoneFactor.Location = new System.Drawing.Point(21, 1);
            this.dbl_BeamSecFirstZoneFactor.Maximum = 0.45D;
            this.dbl_BeamSecFirstZoneFactor.Minimum = 0.05D;
            this.dbl_BeamSecFirstZoneFactor.Name = "dbl_BeamSecFirstZoneFactor";
            this.dbl_BeamSecFirstZoneFactor.Size = new System.Drawing.Size(38, 20);
            this.dbl_BeamSecFirstZoneFactor.TabIndex = 12;
            // 
            // dbl_BeamSecEndZoneFactor
            // 
            this.dbl_BeamSecEndZoneFactor.AllowNegative = false;
            this.dbl_BeamSecEndZoneFactor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_BeamSecEndZoneFactor.Label = "Distance of section sign from bottom border";
            this.dbl_BeamSecEndZoneFactor.Location = new System.Drawing.Point(21, 48);
            this.dbl_BeamSecEndZoneFactor.Maximum = 0.95D;
            this.dbl_BeamSecEndZoneFactor.Minimum = 0.55D;
            this.dbl_BeamSecEndZoneFactor.Name = "dbl_BeamSecEndZoneFactor";
            this.dbl_BeamSecEndZoneFactor.Size = new System.Drawing.Size(38, 20);
            this.dbl_BeamSecEndZoneFactor.TabIndex = 14;
            // 
            // chk_BeamAutoMakeSection
            // 
            this.chk_BeamAutoMakeSection.AllowNull = true;
            this.chk_BeamAutoMakeSection.AutoSize = true;
            this.chk_BeamAutoMakeSection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_BeamAutoMakeSection.Location = new System.Drawing.Point(9, 23);
            this.chk_BeamAutoMakeSection.Name = "chk_BeamAutoMakeSection";
            this.chk_BeamAutoMakeSection.Size = new System.Drawing.Size(215, 17);
            this.chk_BeamAutoMakeSection.TabIndex = 8;
            this.chk_BeamAutoMakeSection.Text = "Automatically make section of beams at:";
            this.chk_BeamAutoMakeSection.UseVisualStyleBackColor = true;
            // 
            // chk_ShowStirrupExpression
            // 
            this.chk_ShowStirrupExpression.AllowNull = true;
            this.chk_ShowStirrupExpression.AutoSize = true;
            this.chk_ShowStirrupExpression.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_ShowStirrupExpression.Label = "Show stirrup expression";
            this.chk_ShowStirrupExpression.Location = new System.Drawing.Point(9, 136);
            this.chk_ShowStirrupExpression.Name = "chk_ShowStirrupExpression";
            this.chk_ShowStirrupExpression.Size = new System.Drawing.Size(140, 17);
            this.chk_ShowStirrupExpression.TabIndex = 7;
            this.chk_ShowStirrupExpression.Text = "Show Stirrup Expression";
            this.chk_ShowStirrupExpression.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.int_startAt1);
            this.groupBox2.Controls.Add(this.txt_startAt0);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rdo_BeamSecIndexing1);
            this.groupBox2.Controls.Add(this.rdo_BeamSecIndexing0);
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(5, 86);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(501, 87);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Section Indexing";
            // 
            // int_startAt1
            // 
            this.int_startAt1.AllowNegative = false;
            this.int_startAt1.Label = "Start at (numeric)";
            this.int_startAt1.Location = new System.Drawing.Point(433, 44);
            this.int_startAt1.Name = "int_startAt1";
            this.int_startAt1.Size = new System.Drawing.Size(62, 20);
            this.int_startAt1.TabIndex = 17;
            // 
            // txt_startAt0
            // 
            this.txt_startAt0.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_startAt0.Label = "Start at";
            this.txt_startAt0.Location = new System.Drawing.Point(433, 19);
            this.txt_startAt0.MaxLength = 4;
            this.txt_startAt0.Name = "txt_startAt0";
            this.txt_startAt0.Size = new System.Drawing.Size(62, 20);
            this.txt_startAt0.TabIndex = 14;
            this.txt_startAt0.TextChanged += new System.EventHandler(this.txt_startAt0_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(376, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.Text = "Start at:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(376, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.Text = "Start at:";
            // 
            // rdo_BeamSecIndexing1
            // 
            this.rdo_BeamSecIndexing1.AllowNull = true;
            this.rdo_BeamSecIndexing1.AutoSize = true;
            this.rdo_BeamSecIndexing1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_BeamSecIndexing1.Label = "custom cover";
            this.rdo_BeamSecIndexing1.Location = new System.Drawing.Point(9, 45);
            this.rdo_BeamSecIndexing1.Name = "rdo_BeamSecIndexing1";
            this.rdo_BeamSecIndexing1.Size = new System.Drawing.Size(61, 17);
            this.rdo_BeamSecIndexing1.TabIndex = 3;
            this.rdo_BeamSecIndexing1.TabStop = true;
            this.rdo_BeamSecIndexing1.Text = "1,2,3,...";
            this.rdo_BeamSecIndexing1.UseVisualStyleBackColor = true;
            // 
            // rdo_BeamSecIndexing0
            // 
            this.rdo_BeamSecIndexing0.AllowNull = true;
            this.rdo_BeamSecIndexing0.AutoSize = true;
            this.rdo_BeamSecIndexing0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_BeamSecIndexing0.Label = "source cover";
            this.rdo_BeamSecIndexing0.Location = new System.Drawing.Point(9, 22);
            this.rdo_BeamSecIndexing0.Name = "rdo_BeamSecIndexing0";
            this.rdo_BeamSecIndexing0.Size = new System.Drawing.Size(184, 17);
            this.rdo_BeamSecIndexing0.TabIndex = 2;
            this.rdo_BeamSecIndexing0.TabStop = true;
            this.rdo_BeamSecIndexing0.Text = "A,B,C,...,A1,B1,C1,...,A2,B2,C2,...";
            this.rdo_BeamSecIndexing0.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dbl_DistOfSecSignBot);
            this.groupBox1.Controls.Add(this.dbl_DistOfSecSignTop);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(222, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 77);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lengths";
            // 
            // dbl_DistOfSecSignBot
            // 
            this.dbl_DistOfSecSignBot.AllowNegative = false;
            this.dbl_DistOfSecSignBot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_DistOfSecSignBot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_DistOfSecSignBot.Label = "Distance of section sign from bottom border";
            this.dbl_DistOfSecSignBot.Location = new System.Drawing.Point(216, 45);
            this.dbl_DistOfSecSignBot.Name = "dbl_DistOfSecSignBot";
            this.dbl_DistOfSecSignBot.Size = new System.Drawing.Size(62, 20);
            this.dbl_DistOfSecSignBot.TabIndex = 7;
            // 
            // dbl_DistOfSecSignTop
            // 
            this.dbl_DistOfSecSignTop.AllowNegative = false;
            this.dbl_DistOfSecSignTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_DistOfSecSignTop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_DistOfSecSignTop.Label = "Distance of section sign from top border";
            this.dbl_DistOfSecSignTop.Location = new System.Drawing.Point(216, 22);
            this.dbl_DistOfSecSignTop.Name = "dbl_DistOfSecSignTop";
            this.dbl_DistOfSecSignTop.Size = new System.Drawing.Size(62, 20);
            this.dbl_DistOfSecSignTop.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(6, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(211, 13);
            this.label7.Text = "Distance of section sign from bottom border";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(6, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(194, 13);
            this.label8.Text = "Distance of section sign from top border";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dbl_BeamSecBarsizeFactor);
            this.groupBox4.Controls.Add(this.cmb_beamSecScale);
            this.groupBox4.Controls.Add(this.Label5);
            this.groupBox4.Controls.Add(this.Label3);
            this.groupBox4.Controls.Add(this.Label2);
            this.groupBox4.ForeColor = System.Drawing.Color.Navy;
            this.groupBox4.Location = new System.Drawing.Point(5, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(211, 77);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Scale";
            // 
            // dbl_BeamSecBarsizeFactor
            // 
            this.dbl_BeamSecBarsizeFactor.AllowNegative = false;
            this.dbl_BeamSecBarsizeFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_BeamSecBarsizeFactor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_BeamSecBarsizeFactor.Label = "Distance of section sign from bottom border";
            this.dbl_BeamSecBarsizeFactor.Location = new System.Drawing.Point(142, 45);
            this.dbl_BeamSecBarsizeFactor.Name = "dbl_BeamSecBarsizeFactor";
            this.dbl_BeamSecBarsizeFactor.Size = new System.Drawing.Size(62, 20);
            this.dbl_BeamSecBarsizeFactor.TabIndex = 8;
            // 
            // cmb_beamSecScale
            // 
            this.cmb_beamSecScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_beamSecScale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_beamSecScale.FormatString = "N0";
            this.cmb_beamSecScale.FormattingEnabled = true;
            this.cmb_beamSecScale.Label = "Beam section scale";
            this.cmb_beamSecScale.Location = new System.Drawing.Point(142, 22);
            this.cmb_beamSecScale.Name = "cmb_beamSecScale";
            this.cmb_beamSecScale.OnlyFromList = false;
            this.cmb_beamSecScale.Size = new System.Drawing.Size(62, 21);
            this.cmb_beamSecScale.TabIndex = 0;
            this.cmb_beamSecScale.Value = "";
            // 
            // Label5
            // 
            this.Label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label5.AutoSize = true;
            this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label5.Location = new System.Drawing.Point(122, 25);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(16, 13);
            this.Label5.Text = "1:";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(6, 48);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(74, 13);
            this.Label3.Text = "Bar size factor";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(6, 25);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(71, 13);
            this.Label2.Text = "Section scale";
            // 
            // UCBeamSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Name = "UCBeamSection";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_end.ResumeLayout(false);
            this.panel_end.PerformLayout();
            this.panel_first.ResumeLayout(false);
            this.panel_first.PerformLayout();
            this.panel_2nd.ResumeLayout(false);
            this.panel_2nd.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
