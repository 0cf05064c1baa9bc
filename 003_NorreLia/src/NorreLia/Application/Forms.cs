/*
 * Shows project forms and tool palettes inside AutoCAD. Modal dialogs go through AutoCAD's
 * ShowModalDialog, with the result converted to the project's DialogResult. Palettes are kept by
 * name in AutoCAD.PaletteSetes, so a name is built only when no palette with it is listed.
 */
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using NorreLia.UserInterface;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DialogResult = NorreLia.UserInterface.DialogResult;

namespace NorreLia.Application
{
    public class Forms
    {
        private readonly Document Document;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Forms(Document document)
        {
             this.Document = document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult ShowModalDialog(IForm form)
        {
            return Autodesk.AutoCAD.ApplicationServices.Application
                .ShowModalDialog(form as System.Windows.Forms.Form).ConvertEnum<DialogResult>();

        }

        /// <summary>
        /// Does nothing when a palette with this name is already in AutoCAD.PaletteSetes. Otherwise
        /// it builds one, adds every user control, registers it, sets OnClosing as its close action
        /// and shows it. PaletteSet removes itself from the list when hidden, so the next call
        /// builds it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowToolPalette(IToolPalette toolpalette)
        {
            PaletteSet toolPalette = AutoCAD.PaletteSetes.SingleOrDefault(p => p.Name == toolpalette.Name);

            if (toolPalette == null)
            {
                toolPalette
                    = new PaletteSet(toolpalette.Name)
                    {
                        MinimumSize = toolpalette.MinimumSize,
                        Size = toolpalette.Size,
                    };

                foreach (IUserControl control in toolpalette.UserControls)
                {
                    toolPalette.Add(control);
                }

                AutoCAD.PaletteSetes.Add(toolPalette);

                toolPalette.CloseAction = toolpalette.OnClosing;

                toolPalette.Show();
            }
        }
    }
}
