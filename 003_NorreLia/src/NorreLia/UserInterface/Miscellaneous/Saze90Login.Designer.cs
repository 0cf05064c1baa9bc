using System.Runtime.CompilerServices;
using NorreLia.UserInterface;
using NorreLia.UserInterface.Miscellaneous;

namespace NorreLia.UserInterface.Miscellaneous
{
    partial class Saze90Login
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_saze90username = new TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_saze90Password = new TextBox();
            this.btn_Login = new Button();
            this.chk_sazeloginRemember = new CheckBox();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Email / Username";
            // 
            // txt_saze90username
            // 
            this.txt_saze90username.Location = new System.Drawing.Point(137, 39);
            this.txt_saze90username.Name = "txt_saze90username";
            this.txt_saze90username.Size = new System.Drawing.Size(247, 20);
            this.txt_saze90username.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Password";
            // 
            // txt_saze90Password
            // 
            this.txt_saze90Password.Location = new System.Drawing.Point(137, 73);
            this.txt_saze90Password.Name = "txt_saze90Password";
            this.txt_saze90Password.PasswordChar = '*';
            this.txt_saze90Password.Size = new System.Drawing.Size(247, 20);
            this.txt_saze90Password.TabIndex = 3;
            // 
            // btn_Login
            // 
            this.btn_Login.Location = new System.Drawing.Point(222, 123);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(75, 23);
            this.btn_Login.TabIndex = 4;
            this.btn_Login.Text = "Login";
            this.btn_Login.UseVisualStyleBackColor = true;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // chk_sazeloginRemember
            // 
            this.chk_sazeloginRemember.AllowNull = true;
            this.chk_sazeloginRemember.AutoSize = true;
            this.chk_sazeloginRemember.Location = new System.Drawing.Point(36, 127);
            this.chk_sazeloginRemember.Name = "chk_sazeloginRemember";
            this.chk_sazeloginRemember.Size = new System.Drawing.Size(94, 17);
            this.chk_sazeloginRemember.TabIndex = 5;
            this.chk_sazeloginRemember.Text = "Remember me";
            this.chk_sazeloginRemember.UseVisualStyleBackColor = true;
            this.chk_sazeloginRemember.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(309, 123);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Saze90Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(413, 171);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.chk_sazeloginRemember);
            this.Controls.Add(this.btn_Login);
            this.Controls.Add(this.txt_saze90Password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_saze90username);
            this.Controls.Add(this.label1);
            this.Name = "Saze90Login";
            this.ShowIcon = false;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.SAZE90Login_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private TextBox txt_saze90username;
        private System.Windows.Forms.Label label2;
        private TextBox txt_saze90Password;
        private Button btn_Login;
        private CheckBox chk_sazeloginRemember;
        private Button btnCancel;
    }
}
