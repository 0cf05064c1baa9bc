/*
 * A login dialog edits a shared LoginClass holding a username and password. When its in-memory
 * fields are empty, LoginClass falls back to values stored under a per-user registry path. The
 * constructor and OnReady fill the boxes from LoginClass. Clicking Login copies non-empty entries
 * back, then either stores them or blanks the stored values, and closes with OK.
 */
using NorreLia.Commands;
using System;

namespace NorreLia.UserInterface.Miscellaneous
{
	public partial class Saze90Login : Form
	{
		/// <summary>
		/// The caller's instance, so after an OK result the caller reads the entered credentials
		/// from the same object.
		/// </summary>
		LoginClass login;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Saze90Login(LoginClass loginSession) : base()
		{
			components = null;
			InitializeComponent();
			login = loginSession;
			// Goes through the getters, so stored registry values become the defaults when nothing
			// is set in memory.
			txt_saze90username.Default = login.UserName;
			txt_saze90Password.Default = login.Password;
			chk_sazeloginRemember.Default = true;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SAZE90Login_Load(object sender, EventArgs e)
		{

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OnReady()
		{
			base.OnReady();

			// Values are applied again here, once the form is ready.
			txt_saze90username.Value = login.UserName;
			txt_saze90Password.Value = login.Password;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OnStart()
		{
			base.OnStart();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btn_Login_Click(object sender, EventArgs e)
		{
			// Both boxes must be non-empty; otherwise a message is shown and the dialog stays
			// open.
			if (txt_saze90Password.Value != string.Empty && txt_saze90username.Value != string.Empty)
			{
				login.UserName = txt_saze90username.Value;
				login.Password = txt_saze90Password.Value;

				// ForgetMe overwrites both stored entries with empty strings rather than deleting
				// them.
				if (chk_sazeloginRemember.Checked)
					login.RememberMe();
				else
					login.ForgetMe();

				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Username and password cannot be empty.");
			}
		}
	}

	public class LoginClass
	{
		string usernm;
		string pass;
		string reg;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LoginClass() : base()
		{
			usernm = "";
			pass = "";
			// CurrentUser.Name is "HKEY_CURRENT_USER", giving
			// "HKEY_CURRENT_USER\SOFTWARE\NorreLia\Valdanex".
			reg = global::Microsoft.Win32.Registry.CurrentUser.Name + "\\SOFTWARE\\NorreLia\\Valdanex";
		}

		public string UserName
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// An empty field counts as unset, so the stored value is returned, or "" if none
				// exists.
				if (usernm != string.Empty)
				{
					return usernm;
				}
				else
				{
					if (Microsoft.Windows.Registry.Get(reg, "USERNAME") != null)
						return (string)Microsoft.Windows.Registry.Get(reg, "USERNAME");
					else
						return "";
				}
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				usernm = value;
			}
		}

		public string Password
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (pass != string.Empty)
				{
					return pass;
				}
				else
				{
					// The stored password is passed through WebDecrypt, the counterpart of
					// WebEncrypt in RememberMe.
					if (Microsoft.Windows.Registry.Get(reg, "PASSWORD") != null)
						return NorreLia.Application.Cryptography.WebDecrypt((string)Microsoft.Windows.Registry.Get(reg, "PASSWORD"));
					else
						return "";
				}
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				pass = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RememberMe()
		{
			// Uses the getters, so an empty in-memory field writes the already-stored value back.
			Microsoft.Windows.Registry.Set(reg, "USERNAME", UserName);
			Microsoft.Windows.Registry.Set(reg, "PASSWORD", NorreLia.Application.Cryptography.WebEncrypt(Password));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ForgetMe()
		{
			Microsoft.Windows.Registry.Set(reg, "USERNAME", "");
			Microsoft.Windows.Registry.Set(reg, "PASSWORD", "");
		}
	}
}
