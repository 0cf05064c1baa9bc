/*
 * Wraps a WinForms open-file dialog. Callers set its filter, title, file name and default
 * extension through properties that pass straight to the native dialog, then call ShowDialog,
 * which returns the native result converted by ConvertEnum.
 */
using NorreLia.Data;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public sealed class OpenFileDialog
    {
        readonly System.Windows.Forms.OpenFileDialog Native;

        public OpenFileDialog()
        {
            this.Native = new System.Windows.Forms.OpenFileDialog();
        }

        public string Filter { get => this.Native.Filter; set => this.Native.Filter = value; }

        public string Title { get => this.Native.Title; set => this.Native.Title = value; }

        public string FileName { get => this.Native.FileName; set => this.Native.FileName = value; }

        public string DefaultExt { get => this.Native.DefaultExt; set => this.Native.DefaultExt = value; }

        public DialogResult ShowDialog() => this.Native.ShowDialog().ConvertEnum<DialogResult>();
    }
}
