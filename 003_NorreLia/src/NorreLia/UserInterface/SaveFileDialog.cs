/*
 * Wraps a Windows Forms save-file dialog, exposing its filter, title and file name as pass-through
 * properties. ShowDialog runs the wrapped dialog and converts its Windows Forms result through
 * ConvertEnum into the DialogResult visible here, so callers need no Windows Forms reference.
 */
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// CLASSE SaveFileDialog
    /// </summary>
    public sealed class SaveFileDialog
    {
        #region PROPERTIES

        /// <summary>
        /// Built once in the constructor, so a file name set before ShowDialog is the one the
        /// dialog starts with.
        /// </summary>
        private readonly System.Windows.Forms.SaveFileDialog Refrence;

        #endregion
        #region CTOR

        public SaveFileDialog() => Refrence = new();

        #endregion
        #region METODY

        /// <inheritdoc cref="System.Windows.Forms.FileDialog.Filter"/> 
        public string Filter
        {
            get => Refrence.Filter;
            set => Refrence.Filter = value;
        }

        /// <inheritdoc cref="System.Windows.Forms.FileDialog.Title"/> 
        public string Title
        {
            get => Refrence.Title;
            set => Refrence.Title = value;
        }

        /// <inheritdoc cref="System.Windows.Forms.FileDialog.FileName"/> 
        public string FileName
        {
            get => Refrence.FileName;
            set => Refrence.FileName = value;
        }

        /// <inheritdoc cref="System.Windows.Forms.OpenFileDialog.ShowDialog()"/>
        public DialogResult ShowDialog() => Refrence.ShowDialog().ConvertEnum<DialogResult>();

        #endregion
    }
}
