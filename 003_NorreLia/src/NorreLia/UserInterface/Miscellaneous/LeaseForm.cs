using System;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Asks the licence server set by the servername command (SERVERNAME) for a lease of the
    /// serial's rights on behalf of the user. Check.Do shows the server's refusal; the form closes
    /// only when the server grants the lease.
    /// </summary>
    internal class LeaseForm : Form
    {
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPassword;
        private TextBox txtServer;
        private TextBox txtSerial;
        private TextBox txtUser;
        private TextBox txtPassword;
        private ButtonOK buttonOK1;
        private ButtonCancel buttonCancel1;

        public LeaseForm()
        {
            DictionaryKey = "LEASE";
            InitializeComponent();
            Text = Application.Valdanex.ProductName.GetStringValue() + " Lease";
            var server = Microsoft.Windows.Registry.Get(Application.Valdanex.ProductKey, "SERVERNAME");
            txtServer.Value = server == null ? "" : (String)server;
        }

        public override void OnSubmit()
        {
            if (NorreLia.Commands.Check.Do(txtSerial.Value, txtServer.Value, txtUser.Value, txtPassword.Value, ""))
                base.OnSubmit();
        }

        private void InitializeComponent()
        {
            this.lblServer = new System.Windows.Forms.Label();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtServer = new TextBox();
            this.txtSerial = new TextBox();
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.buttonOK1 = new ButtonOK();
            this.buttonCancel1 = new ButtonCancel();
            this.SuspendLayout();
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(12, 15);
            this.lblServer.Name = "lblServer";
            this.lblServer.Text = "Server";
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(12, 41);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Text = "Serial";
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 67);
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "User name";
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 93);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            this.txtServer.Location = new System.Drawing.Point(90, 12);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(194, 20);
            this.txtServer.TabIndex = 0;
            this.txtSerial.Location = new System.Drawing.Point(90, 38);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(194, 20);
            this.txtSerial.TabIndex = 1;
            this.txtUser.Location = new System.Drawing.Point(90, 64);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(194, 20);
            this.txtUser.TabIndex = 2;
            this.txtPassword.Location = new System.Drawing.Point(90, 90);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(194, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            this.buttonOK1.Location = new System.Drawing.Point(128, 122);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.TabIndex = 4;
            this.buttonCancel1.Location = new System.Drawing.Point(209, 122);
            this.buttonCancel1.Name = "buttonCancel1";
            this.buttonCancel1.TabIndex = 5;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 157);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.buttonCancel1);
            this.Name = "LeaseForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
