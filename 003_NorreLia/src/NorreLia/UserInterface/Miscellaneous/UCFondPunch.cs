/*
 * Settings panel for punch reinforcement: OnReady fills the scale, bar-size, reinforcement-style
 * and priority controls, and the Up/Down buttons reorder the priority list through ChangeOrder and
 * setItemToList. OnSave writes the priority list's current item order back to Parameters under the
 * key OnReady read it from, so a reordered list is what gets loaded next time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{

    public class UCFondPunch : UCBase
    {
        private System.ComponentModel.IContainer components;

        public UCFondPunch()
        {
            InitializeComponent();
        }
        
        public override void OnReady()
        {
            base.OnReady();
            cmb_SazeFondPunchDetailScale.Values.AddRange(Assistant.ScaleList);
            cmb_SazeFondPunchDetailScale.OnlyFromList = false;
            // Clearing before AddRange keeps these lists from collecting duplicate entries if
            // OnReady runs more than once.
            chk_SazeFondPunchStirrupsBarsList.Values.Clear();
            cmb_SazeFondPunch_ReinfStyle.Values.Clear();
            chk_SazeFondPunchStirrupsBarsList.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            cmb_SazeFondPunch_ReinfStyle.Values.AddRange(new string[] { "STUD", "STIRRUP" });
            chb_SazeFondPunchReinfPriority.Values.Clear();
            chb_SazeFondPunchReinfPriority.Values.AddRange((Parameters["SazeFondPunchReinfPriorityItems"] as Values).ToArray());

        }

        public override void OnSave()
        {
            Values priorityItems = new Values();
            // Items are read in their displayed order, so the saved list keeps the order set with
            // Up/Down; checked state is not part of this value.
            foreach (var str in chb_SazeFondPunchReinfPriority.Items) priorityItems.Add((string)str);
            // Parameters is updated before base.OnSave runs, so the base save already sees the new
            // order.
            Parameters["SazeFondPunchReinfPriorityItems"] = priorityItems;
            base.OnSave();
        }

        private void shea_up_Click(object sender, EventArgs e)
        {
            ChangeOrder(chb_SazeFondPunchReinfPriority, true);
        }

        private void shea_dn_Click(object sender, EventArgs e)
        {
            ChangeOrder(chb_SazeFondPunchReinfPriority, false);
        }

        /// <summary>
        /// Does nothing when no item is selected; direction true moves the selected item up one
        /// place, false moves it down.
        /// </summary>
        public void ChangeOrder(CheckedListBox source, bool direction)
        {
            if (source.SelectedItem != null)
            {
                var initial = new List<string>();
                foreach (var str in source.Items)
                {
                    initial.Add(str.ToString());
                }

                // Selection and checked values are captured first because clearing and refilling
                // Values would lose both.
                var selectedItem = source.SelectedItem;
                var checkedValues = source.Value.ToArray();

                var moved = setItemToList(initial, (string)source.SelectedItem, direction);

                source.Values.Clear();
                source.Values.AddRange(moved.ToArray());

                // Reselecting the moved item lets repeated clicks keep moving the same entry.
                source.SelectedItem = selectedItem;

                Values values = new Values();
                values.AddRange(checkedValues);
                source.Value = values;
            }
        }

        /// <summary>
        /// Changes and returns the same list; for example, ["A","B","C"] with "C" and direction
        /// true takes index 2, removes it and reinserts it at 1, giving ["A","C","B"]. The first
        /// item moved up, or the last moved down, leaves the list unchanged.
        /// </summary>
        private List<string> setItemToList(List<string> initial, string item, bool direction)
        {
            int currentIndex = initial.IndexOf(item);

            if (direction)
            {
                if (currentIndex != 0)
                {
                    initial.Remove(initial[currentIndex]);
                    initial.Insert(currentIndex - 1, item);
                }
            }
            if (!direction)
            {
                if (currentIndex != (initial.Count() - 1))
                {
                    initial.Remove(initial[currentIndex]);
                    initial.Insert(currentIndex + 1, item);
                }
            }

            return initial;
        }
        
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
        /// Besides layout, this connects the Up and Down buttons' Click events to the handlers that
        /// call ChangeOrder.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox10 = new GroupBox();
            label1 = new Label();
            dbl_SazeFondPunchStirrMinDistance = new DoubleBox();
            cmb_SazeFondPunch_ReinfStyle = new ComboBox();
            label5 = new Label();
            chb_SazeFondPunchReinfPriority = new CheckedListBox();
            btn_punch_dn = new Button();
            btn_punch_up = new Button();
            Label19 = new Label();
            Label18 = new Label();
            dbl_SazeFondPunchStirrupfys = new DoubleBox();
            dbl_SazeFondPunchStirrupRoundoff = new DoubleBox();
            Label16 = new Label();
            chk_SazeFondPunchStirrupsBarsList = new CheckedListBox();
            Label15 = new Label();
            groupBox5 = new GroupBox();
            cmb_SazeFondPunchDetailScale = new ComboBox();
            label7 = new Label();
            label8 = new Label();
            groupBox10.SuspendLayout();
            groupBox5.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(label1);
            groupBox10.Controls.Add(dbl_SazeFondPunchStirrMinDistance);
            groupBox10.Controls.Add(cmb_SazeFondPunch_ReinfStyle);
            groupBox10.Controls.Add(label5);
            groupBox10.Controls.Add(chb_SazeFondPunchReinfPriority);
            groupBox10.Controls.Add(btn_punch_dn);
            groupBox10.Controls.Add(btn_punch_up);
            groupBox10.Controls.Add(Label19);
            groupBox10.Controls.Add(Label18);
            groupBox10.Controls.Add(dbl_SazeFondPunchStirrupfys);
            groupBox10.Controls.Add(dbl_SazeFondPunchStirrupRoundoff);
            groupBox10.Controls.Add(Label16);
            groupBox10.Controls.Add(chk_SazeFondPunchStirrupsBarsList);
            groupBox10.Controls.Add(Label15);
            groupBox10.ForeColor = System.Drawing.Color.Navy;
            groupBox10.Location = new System.Drawing.Point(4, 9);
            groupBox10.Margin = new Padding(3, 3, 8, 3);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(503, 229);
            groupBox10.TabIndex = 6;
            groupBox10.TabStop = false;
            groupBox10.Text = "Punch Reinforcement";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.SystemColors.ControlText;
            label1.Location = new System.Drawing.Point(6, 114);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(95, 13);
            label1.Text = "Min. Distance (cm)";
            // 
            // dbl_SazeFondPunchStirrMinDistance
            // 
            dbl_SazeFondPunchStirrMinDistance.AllowNegative = false;
            dbl_SazeFondPunchStirrMinDistance.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dbl_SazeFondPunchStirrMinDistance.ForeColor = System.Drawing.SystemColors.ControlText;
            dbl_SazeFondPunchStirrMinDistance.Label = "Minimum Distance";
            dbl_SazeFondPunchStirrMinDistance.Location = new System.Drawing.Point(200, 111);
            dbl_SazeFondPunchStirrMinDistance.Name = "dbl_SazeFondPunchStirrMinDistance";
            dbl_SazeFondPunchStirrMinDistance.Size = new System.Drawing.Size(104, 20);
            dbl_SazeFondPunchStirrMinDistance.TabIndex = 2;
            // 
            // cmb_SazeFondPunch_ReinfStyle
            // 
            cmb_SazeFondPunch_ReinfStyle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmb_SazeFondPunch_ReinfStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_SazeFondPunch_ReinfStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cmb_SazeFondPunch_ReinfStyle.FormatString = "N0";
            cmb_SazeFondPunch_ReinfStyle.FormattingEnabled = true;
            cmb_SazeFondPunch_ReinfStyle.Label = "Punch detail scale";
            cmb_SazeFondPunch_ReinfStyle.Location = new System.Drawing.Point(200, 192);
            cmb_SazeFondPunch_ReinfStyle.Name = "cmb_SazeFondPunch_ReinfStyle";
            cmb_SazeFondPunch_ReinfStyle.OnlyFromList = false;
            cmb_SazeFondPunch_ReinfStyle.Size = new System.Drawing.Size(104, 21);
            cmb_SazeFondPunch_ReinfStyle.TabIndex = 5;
            cmb_SazeFondPunch_ReinfStyle.Value = "";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.SystemColors.ControlText;
            label5.Location = new System.Drawing.Point(6, 195);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(99, 13);
            label5.Text = "Reinforcement type";
            // 
            // chb_SazeFondPunchReinfPriority
            // 
            chb_SazeFondPunchReinfPriority.CheckOnClick = false;
            chb_SazeFondPunchReinfPriority.ForeColor = System.Drawing.SystemColors.ControlText;
            chb_SazeFondPunchReinfPriority.FormattingEnabled = true;
            chb_SazeFondPunchReinfPriority.Label = "Priority to increase reinforcement";
            chb_SazeFondPunchReinfPriority.Location = new System.Drawing.Point(200, 44);
            chb_SazeFondPunchReinfPriority.Name = "chb_SazeFondPunchReinfPriority";
            chb_SazeFondPunchReinfPriority.Size = new System.Drawing.Size(104, 49);
            chb_SazeFondPunchReinfPriority.TabIndex = 0;
            // 
            // btn_punch_dn
            // 
            btn_punch_dn.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_punch_dn.Location = new System.Drawing.Point(310, 70);
            btn_punch_dn.Name = "btn_punch_dn";
            btn_punch_dn.Size = new System.Drawing.Size(48, 23);
            btn_punch_dn.TabIndex = 78;
            btn_punch_dn.Text = "Down";
            btn_punch_dn.UseVisualStyleBackColor = true;
            btn_punch_dn.Click += shea_dn_Click;
            // 
            // btn_punch_up
            // 
            btn_punch_up.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_punch_up.Location = new System.Drawing.Point(310, 44);
            btn_punch_up.Name = "btn_punch_up";
            btn_punch_up.Size = new System.Drawing.Size(48, 23);
            btn_punch_up.TabIndex = 77;
            btn_punch_up.Text = "Up";
            btn_punch_up.UseVisualStyleBackColor = true;
            btn_punch_up.Click += shea_up_Click;
            // 
            // Label19
            // 
            Label19.AutoSize = true;
            Label19.ForeColor = System.Drawing.SystemColors.ControlText;
            Label19.Location = new System.Drawing.Point(6, 142);
            Label19.Name = "Label19";
            Label19.Size = new System.Drawing.Size(117, 13);
            Label19.Text = "Distance round off (cm)";
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.ForeColor = System.Drawing.SystemColors.ControlText;
            Label18.Location = new System.Drawing.Point(6, 169);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(63, 13);
            Label18.Text = "fys (kg/cm²)";
            // 
            // dbl_SazeFondPunchStirrupfys
            // 
            dbl_SazeFondPunchStirrupfys.AllowNegative = false;
            dbl_SazeFondPunchStirrupfys.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dbl_SazeFondPunchStirrupfys.ForeColor = System.Drawing.SystemColors.ControlText;
            dbl_SazeFondPunchStirrupfys.Label = "Fys";
            dbl_SazeFondPunchStirrupfys.Location = new System.Drawing.Point(200, 166);
            dbl_SazeFondPunchStirrupfys.Name = "dbl_SazeFondPunchStirrupfys";
            dbl_SazeFondPunchStirrupfys.Size = new System.Drawing.Size(104, 20);
            dbl_SazeFondPunchStirrupfys.TabIndex = 4;
            // 
            // dbl_SazeFondPunchStirrupRoundoff
            // 
            dbl_SazeFondPunchStirrupRoundoff.AllowNegative = false;
            dbl_SazeFondPunchStirrupRoundoff.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dbl_SazeFondPunchStirrupRoundoff.ForeColor = System.Drawing.SystemColors.ControlText;
            dbl_SazeFondPunchStirrupRoundoff.Label = "Punch Distance Round off";
            dbl_SazeFondPunchStirrupRoundoff.Location = new System.Drawing.Point(200, 139);
            dbl_SazeFondPunchStirrupRoundoff.Name = "dbl_SazeFondPunchStirrupRoundoff";
            dbl_SazeFondPunchStirrupRoundoff.Size = new System.Drawing.Size(104, 20);
            dbl_SazeFondPunchStirrupRoundoff.TabIndex = 3;
            // 
            // Label16
            // 
            Label16.AutoSize = true;
            Label16.ForeColor = System.Drawing.SystemColors.ControlText;
            Label16.Location = new System.Drawing.Point(6, 44);
            Label16.Name = "Label16";
            Label16.Size = new System.Drawing.Size(160, 13);
            Label16.Text = "Priority to increase reinforcement";
            // 
            // chk_SazeFondPunchStirrupsBarsList
            // 
            chk_SazeFondPunchStirrupsBarsList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chk_SazeFondPunchStirrupsBarsList.ForeColor = System.Drawing.SystemColors.ControlText;
            chk_SazeFondPunchStirrupsBarsList.FormattingEnabled = true;
            chk_SazeFondPunchStirrupsBarsList.Label = "Punch Bar Size";
            chk_SazeFondPunchStirrupsBarsList.Location = new System.Drawing.Point(403, 44);
            chk_SazeFondPunchStirrupsBarsList.Name = "chk_SazeFondPunchStirrupsBarsList";
            chk_SazeFondPunchStirrupsBarsList.Size = new System.Drawing.Size(62, 139);
            chk_SazeFondPunchStirrupsBarsList.TabIndex = 1;
            // 
            // Label15
            // 
            Label15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Label15.AutoSize = true;
            Label15.ForeColor = System.Drawing.SystemColors.ControlText;
            Label15.Location = new System.Drawing.Point(403, 28);
            Label15.Name = "Label15";
            Label15.Size = new System.Drawing.Size(68, 13);
            Label15.Text = "Rebar size(s)";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(cmb_SazeFondPunchDetailScale);
            groupBox5.Controls.Add(label7);
            groupBox5.Controls.Add(label8);
            groupBox5.ForeColor = System.Drawing.Color.Navy;
            groupBox5.Location = new System.Drawing.Point(3, 244);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(213, 198);
            groupBox5.TabIndex = 7;
            groupBox5.TabStop = false;
            groupBox5.Text = "Scale";
            // 
            // cmb_SazeFondPunchDetailScale
            // 
            cmb_SazeFondPunchDetailScale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmb_SazeFondPunchDetailScale.ForeColor = System.Drawing.SystemColors.ControlText;
            cmb_SazeFondPunchDetailScale.FormatString = "N0";
            cmb_SazeFondPunchDetailScale.FormattingEnabled = true;
            cmb_SazeFondPunchDetailScale.Label = "Punch detail scale";
            cmb_SazeFondPunchDetailScale.Location = new System.Drawing.Point(141, 24);
            cmb_SazeFondPunchDetailScale.Name = "cmb_SazeFondPunchDetailScale";
            cmb_SazeFondPunchDetailScale.OnlyFromList = false;
            cmb_SazeFondPunchDetailScale.Size = new System.Drawing.Size(62, 21);
            cmb_SazeFondPunchDetailScale.TabIndex = 0;
            cmb_SazeFondPunchDetailScale.Value = "";
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.SystemColors.ControlText;
            label7.Location = new System.Drawing.Point(116, 27);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(16, 13);
            label7.Text = "1:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.SystemColors.ControlText;
            label8.Location = new System.Drawing.Point(6, 27);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(97, 13);
            label8.Text = "Punch detail  scale";
            // 
            // UCFondPunch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox5);
            Controls.Add(groupBox10);
            Name = "UCFondPunch";
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBox10;
        private Label Label19;
        private DoubleBox dbl_SazeFondPunchStirrupRoundoff;
        private Label Label16;
        private CheckedListBox chk_SazeFondPunchStirrupsBarsList;
        private Label Label15;
        private Label Label18;
        private DoubleBox dbl_SazeFondPunchStirrupfys;
        private CheckedListBox chb_SazeFondPunchReinfPriority;
        private Button btn_punch_dn;
        private Button btn_punch_up;
        private GroupBox groupBox5;
        private ComboBox cmb_SazeFondPunchDetailScale;
        private Label label7;
        private Label label8;
        private ComboBox cmb_SazeFondPunch_ReinfStyle;
        private Label label5;
        private Label label1;
        private DoubleBox dbl_SazeFondPunchStirrMinDistance;
    }
}
