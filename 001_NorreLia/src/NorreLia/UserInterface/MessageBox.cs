using System.Windows.Forms;
using NorreLia.UserInterface.Properties;

using Me = NorreLia.UserInterface.MessageBox;
using WinMessageBox = System.Windows.Forms.MessageBox;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Replaces the dialog box with NorreLia dialog box, You can set National language for the dialog box by setting current culture.
    /// </summary>
    public class MessageBox
    {
        #region Methods

        #region Show

        /// <summary>
        /// Displays a message box with the specified text, caption, buttons, icon and default button.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        /// <returns></returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            var buts = buttons.ConvertEnum<System.Windows.Forms.MessageBoxButtons>();
            var ico = icon.ConvertEnum<System.Windows.Forms.MessageBoxIcon>();
            var def = defaultButton.ConvertEnum<System.Windows.Forms.MessageBoxDefaultButton>();
            // The wrapper's own button, icon and default-button types are converted to the Windows
            // Forms enums before the call, and the result is converted back, so callers never see
            // System.Windows.Forms types.
            var res = WinMessageBox.Show(text, caption, buts, ico, def);
            return res.ConvertEnum<DialogResult>();
        }

        /// <summary>
        /// Displays a message box with the specified text, caption, icon, default button and help button.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        /// <param name="helpBtn"></param>
        /// <returns></returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool helpBtn)
        {
            var buts = buttons.ConvertEnum<System.Windows.Forms.MessageBoxButtons>();
            var ico = icon.ConvertEnum<System.Windows.Forms.MessageBoxIcon>();
            var def = defaultButton.ConvertEnum<System.Windows.Forms.MessageBoxDefaultButton>();
            // Passing 0 as the options argument keeps the standard dialog behaviour while still
            // allowing the help button flag to be set.
            var res = WinMessageBox.Show(text, caption, buts, ico, def, 0, helpBtn);
            return res.ConvertEnum<DialogResult>();
        }

        /// <summary>
        /// Displays a message box with the specified text, caption, buttons and icon.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <returns></returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Overloads chain downward: missing default button becomes Button1, missing icon
            // becomes None, missing buttons become OK, and a missing caption becomes an empty
            // string.
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Displays a message box with the specified text, caption and buttons.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        /// <summary>
        /// Displays a message box with the specified text and caption.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Displays a message box with the specified text.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult Show(string text)
        {
            return Show(text, string.Empty);
        }
        #endregion

        #endregion
        #region Static

        #region Warnings

        /// <summary>
        /// Warns users.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult Warning(string text)
        {
            // Captions come from the localized Language resources, so the dialog title follows the
            // current culture.
            return Show(text, Language.strWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Notifies that an error has occurred.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult Error(string text)
        {
            return Show(text, Language.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Asks the user a question.
        /// </summary>
        /// <returns></returns>
        public static DialogResult Question(string text, MessageBoxButtons buttons)
        {
            return Show(text, Language.strQuestion, buttons, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Asks the user a question.
        /// </summary>
        /// <returns></returns>
        public static DialogResult Question(string text)
        {
            // Without explicit buttons a question offers Yes, No and Cancel, so callers must
            // handle a Cancel result as well.
            return Question(text, MessageBoxButtons.YesNoCancel);
        }

        /// <summary>
        /// Notifies the information to the user.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static DialogResult Information(string text)
        {
            return Show(text, Language.strInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #endregion
    }
}
