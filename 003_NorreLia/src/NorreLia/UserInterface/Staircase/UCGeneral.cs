using System.Windows.Forms;

namespace NorreLia.UserInterface.Staircase
{
    /// <summary>
    /// General page of a staircase: the story height that the flights share. Its values are saved
    /// under the page's prefix ("General_StoryHeight").
    /// </summary>
    public class UCGeneral : UCBase
    {
        /// <summary>
        /// Story height the next General page starts with; the preset layouts set it first.
        /// </summary>
        internal static double StoryHeightDefault = 3.2;

        internal DoubleBox doubleBox_StoryHeight;
        private System.Windows.Forms.Label label_StoryHeight;
        private System.Windows.Forms.GroupBox groupBox_General;

        public UCGeneral()
        {
            InitializeComponent();
        }

        public override void OnStart()
        {
            base.OnStart();
            this.doubleBox_StoryHeight.Default = StoryHeightDefault;
        }

        private void InitializeComponent()
        {
            this.groupBox_General = new System.Windows.Forms.GroupBox();
            this.label_StoryHeight = new System.Windows.Forms.Label();
            this.doubleBox_StoryHeight = new NorreLia.UserInterface.DoubleBox();
            this.groupBox_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_General
            // 
            this.groupBox_General.Controls.Add(this.label_StoryHeight);
            this.groupBox_General.Controls.Add(this.doubleBox_StoryHeight);
            this.groupBox_General.Location = new System.Drawing.Point(3, 3);
            this.groupBox_General.Name = "groupBox_General";
            this.groupBox_General.Size = new System.Drawing.Size(424, 60);
            this.groupBox_General.TabIndex = 0;
            this.groupBox_General.TabStop = false;
            this.groupBox_General.Text = "General";
            // 
            // label_StoryHeight
            // 
            this.label_StoryHeight.AutoSize = true;
            this.label_StoryHeight.Location = new System.Drawing.Point(12, 26);
            this.label_StoryHeight.Name = "label_StoryHeight";
            this.label_StoryHeight.Text = "Story height";
            // 
            // doubleBox_StoryHeight
            // 
            this.doubleBox_StoryHeight.AllowNegative = false;
            this.doubleBox_StoryHeight.Label = "Story height";
            this.doubleBox_StoryHeight.Location = new System.Drawing.Point(264, 23);
            this.doubleBox_StoryHeight.Minimum = 0;
            this.doubleBox_StoryHeight.Name = "doubleBox_StoryHeight";
            this.doubleBox_StoryHeight.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_StoryHeight.TabIndex = 0;
            this.doubleBox_StoryHeight.UnitPower = new UnitPower(0, 1);
            // 
            // UCGeneral
            // 
            this.Controls.Add(this.groupBox_General);
            this.Name = "UCGeneral";
            this.groupBox_General.ResumeLayout(false);
            this.groupBox_General.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
