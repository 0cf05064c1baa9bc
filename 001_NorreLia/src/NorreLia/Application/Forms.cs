/*
 * Opens the program's forms inside AutoCAD for one document: modal dialogs go through AutoCAD's
 * own dialog call, and tool palettes are wrapped in PaletteSetWrapper and tracked in AutoCAD's
 * shared pending-items list, so a palette already in that list is not built again.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using PaletteSetAdapters;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Architecture = NorreLia.Data.Architecture;
using Extension = NorreLia.Data.Extension;
using File = NorreLia.Data.File;
using WorkingDirectory = NorreLia.Data.WorkingDirectory;

namespace NorreLia.Application
{
	public class Forms
	{
		private readonly Document document;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Forms(Document document)
		{
			this.document = document;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserInterface.DialogResult ShowModalDialog(UserInterface.IForm form)
		{
			// The form must be a Windows Forms Form or the cast throws; AutoCAD's result is mapped
			// to the program's own DialogResult by ConvertEnum.
			return Extension.ConvertEnum<UserInterface.DialogResult>(Autodesk.AutoCAD.ApplicationServices.Application.ShowModalDialog((System.Windows.Forms.Form)form));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowToolPalette(UserInterface.IToolPalette toolpalette)
		{
			// SingleOrDefault throws if two pending palettes share this name.
			PaletteSetWrapper item = AutoCAD.GetPendingItems().SingleOrDefault((PaletteSetWrapper palette) => palette.GetName() == toolpalette.Name);
			bool flag = item == null;
			if (flag)
			{
				item = new PaletteSetWrapper(toolpalette.Name);
				item.SetMinimumSize(toolpalette.MinimumSize);
				item.SetSize(toolpalette.Size);
				foreach (UserInterface.IUserControl userControl in toolpalette.UserControls)
				{
					item.AddUserControl(userControl);
				}
				// Listed before Show, so a second call while it is open finds it and does nothing.
				AutoCAD.GetPendingItems().Add(item);
				item.SetClosingHandler(toolpalette.OnClosing);
				item.Show();
			}
		}
	}
}
