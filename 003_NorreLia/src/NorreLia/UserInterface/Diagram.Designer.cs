using NorreLia.UserInterface.myDiagram;

namespace NorreLia.UserInterface
{
    partial class Diagram
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.stationY = new System.Windows.Forms.Label();
            this.station = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.stationY);
            this.groupBox1.Controls.Add(this.station);
            this.groupBox1.Location = new System.Drawing.Point(393, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(157, 213);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Legend";
            // 
            // stationY
            // 
            this.stationY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stationY.AutoSize = true;
            this.stationY.Location = new System.Drawing.Point(8, 188);
            this.stationY.Name = "stationY";
            this.stationY.Size = new System.Drawing.Size(43, 13);
            this.stationY.Text = "Station:";
            // 
            // station
            // 
            this.station.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.station.AutoSize = true;
            this.station.Location = new System.Drawing.Point(8, 172);
            this.station.Name = "station";
            this.station.Size = new System.Drawing.Size(43, 13);
            this.station.Text = "Station:";
            // 
            // Diagram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "Diagram";
            this.Size = new System.Drawing.Size(566, 235);
            this.BackColorChanged += new System.EventHandler(Diagram_BackColorChanged);
            this.Resize += new System.EventHandler(Diagram_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label stationY;
        private System.Windows.Forms.Label station;
    }
}
