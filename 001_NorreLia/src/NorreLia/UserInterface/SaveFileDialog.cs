/*
 * Wraps a WinForms save-file dialog. Filter, title and file name pass straight to the native
 * dialog, and ShowDialog returns its result converted by ConvertEnum.
 */
using NorreLia.Data;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public sealed class SaveFileDialog
    {
        readonly System.Windows.Forms.SaveFileDialog Native;

        public SaveFileDialog()
        {
            this.Native = new System.Windows.Forms.SaveFileDialog();
        }

        public string Filter { get => this.Native.Filter; set => this.Native.Filter = value; }

        public string Title { get => this.Native.Title; set => this.Native.Title = value; }

        public string FileName { get => this.Native.FileName; set => this.Native.FileName = value; }

        public DialogResult ShowDialog() => this.Native.ShowDialog().ConvertEnum<DialogResult>();
    }
}
