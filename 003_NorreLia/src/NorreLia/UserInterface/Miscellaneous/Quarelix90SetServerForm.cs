/*
 * Dialog for viewing, testing and saving the server name kept under the product registry key. The
 * constructor loads the stored name into the text box and shows a status-strip warning when the
 * process is not running as administrator. OK writes the text back and closes; Cancel closes
 * without writing. The test button and OK each read the text box on their own, so a name can be
 * saved without being tested.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace NorreLia.UserInterface.Miscellaneous
{
    internal partial class Quarelix90SetServerForm : System.Windows.Forms.Form
    {


        public string pressedKey;
        public string PrevName;

        #region Init
        public Quarelix90SetServerForm()
        {
            pressedKey = "cancel";
            PrevName = "";
            InitializeComponent();

            ShowIcon = false;

            // A missing SERVERNAME value leaves PrevName empty, so the text box starts blank
            // instead of receiving null.
            if (Microsoft.Windows.Registry.Get(Application.Valdanex.ProductKey, "SERVERNAME") == null)
                PrevName = "";
            else
                PrevName = (String)Microsoft.Windows.Registry.Get(Application.Valdanex.ProductKey, "SERVERNAME");

            txtServerName.Value = PrevName;
            
                // This only shows a warning; no control is disabled here.
                if (!IsAdministrator())
                {
                    lblAdminMode.Text = "To change server name please run AutoCAD as Administrator.";
                    lblAdminMode.ForeColor = System.Drawing.Color.Red;
                }

            
        }

        #endregion

        #region Event Handlers
        private void buttonOK1_Click(object sender, EventArgs e)
        {
            
            try
            {
                String sDCL = "SERVERNAME";

                Microsoft.Windows.Registry.Set(NorreLia.Application.Valdanex.ProductKey, sDCL, txtServerName.Text);
                // On 64-bit AutoCAD the name is also written under the 6432Node key; if the first
                // write throws, this second write is skipped.
                if (NorreLia.Application.AutoCAD.Is64bit)
                {
                    Microsoft.Windows.Registry.Set(NorreLia.Application.Valdanex.ProductKey6432Node, sDCL, txtServerName.Text);
                }
            }
            catch (Exception ex)
            {
                // Errors are only reported, and Close still runs below, so the dialog closes
                // whether or not the write succeeded.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            Close();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            if (CheckConnection(txtServerName.Text))
            {
                System.Windows.Forms.MessageBox.Show("Successfully connected to server","", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Connection failed!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void buttonCancel1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Quarelix90SetServerForm_Load(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Sends one ICMP echo with a 32-byte buffer and a 1000 ms timeout. Only IPStatus.Success
        /// counts as connected, and any exception, such as one from a host name that cannot be
        /// resolved, returns false.
        /// </summary>
        static bool CheckConnection(string server)
        {
            try
            {                
                Ping pingSender = new Ping();                
                string host = server;
                byte[] buffer = new byte[32];
                int timeout = 1000;
                
                
                PingOptions options = new PingOptions();
                PingReply reply = pingSender.Send(host, timeout, buffer, options);
                if (reply.Status == IPStatus.Success)
                    return true;
                else return false;
                
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks whether the current Windows identity is in the built-in Administrators role.
        /// Under UAC, a non-elevated process run by an administrator account reports false.
        /// </summary>
        public static bool IsAdministrator()
        {
            var identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            var principal = new System.Security.Principal.WindowsPrincipal(identity);
            return principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
        }
        #endregion


    }


}
