/*
 * Wraps a Windows Forms open-file dialog so callers can set its filter, title, file name and
 * default extension and read back the chosen file without using Windows Forms types. Each property
 * reads and writes the wrapped dialog directly, and ShowDialog converts its result through
 * ConvertEnum into the DialogResult visible here.
 */
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// CLASSE OpenFileDialog
    /// </summary>
    public sealed class OpenFileDialog
    {
        #region PROPERTIES

        /// <summary>
        /// Created once in the constructor, so values set before ShowDialog persist on this
        /// instance across calls.
        /// </summary>
        private readonly System.Windows.Forms.OpenFileDialog Refrence;

        #endregion
        #region CTOR

        public OpenFileDialog() => Refrence = new();

        #endregion
        #region METODY

        /// <inheritdoc cref="System.Windows.Forms.OpenFileDialog.Filter"/> 
        public string Filter
        {
            get => Refrence.Filter;
            set => Refrence.Filter = value;
        }

        /// <inheritdoc cref="System.Windows.Forms.OpenFileDialog.Title"/> 
        public string Title
        {
            get => Refrence.Title;
            set => Refrence.Title = value;
        }

        /// <inheritdoc cref="System.Windows.Forms.OpenFileDialog.FileName"/> 
        public string FileName
        {
            get => Refrence.FileName;
            set => Refrence.FileName = value;
        }

        /// <inheritdoc cref="System.Windows.Forms.OpenFileDialog.DefaultExt"/> 
        public string DefaultExt
        {
            get => Refrence.DefaultExt;
            set => Refrence.DefaultExt = value;
        }

        /// <inheritdoc cref="System.Windows.Forms.OpenFileDialog.ShowDialog()"/>
        public DialogResult ShowDialog() => Refrence.ShowDialog().ConvertEnum<DialogResult>();

        #endregion
    }
}
