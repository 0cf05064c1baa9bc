/*
 * Wraps an AutoCAD PaletteSet behind get and set methods, giving it an id derived from its name, a
 * left title bar and an optional closing callback. When AutoCAD hides the set, the callback runs
 * and the wrapper removes itself from the shared pending-items list that Forms.ShowToolPalette
 * checks, so the same name can then be opened anew.
 */
using Autodesk.AutoCAD.Windows;
using NorreLia.Data;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Architecture = NorreLia.Data.Architecture;
using Extension = NorreLia.Data.Extension;
using File = NorreLia.Data.File;
using WorkingDirectory = NorreLia.Data.WorkingDirectory;

namespace PaletteSetAdapters
{
	internal class PaletteSetWrapper
	{
		/// <summary>
		/// Held as object and cast to PaletteSet or its Window base on each use.
		/// </summary>
		private readonly object paletteSet;

		[CompilerGenerated]
		private Action closingHandler;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PaletteSetWrapper(string name)
		{
			// The id is built from the first 16 bytes of the name's hash, so it depends only on
			// the name and a reopened palette gets the same id; GetRange throws if fewer than 16
			// bytes come back.
			byte[] bytes = (byte[])Enumerable.ToList<byte>(Extension.ToBytes(Extension.Md5(name)))
				.GetRange(0, 16)
				.ToArray();
			Guid id = new Guid(bytes);
			this.paletteSet = new PaletteSet(name, null, id);
			this.SetName(name);
			((PaletteSet)this.paletteSet).TitleBarLocation = PaletteSetTitleBarLocation.Left;
			((PaletteSet)this.paletteSet).StateChanged += new PaletteSetStateEventHandler(this.OnStateChanged);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStateChanged(object sender, PaletteSetStateEventArgs e)
		{
			// Only the Hide state counts as closing; every other state change is ignored.
			bool flag = e.NewState == StateEventIndex.Hide;
			if (flag)
			{
				bool flag2 = this.GetClosingHandler() != null;
				if (flag2)
				{
					this.GetClosingHandler()();
				}
				// Dropping the wrapper here lets a later ShowToolPalette with this name build a
				// fresh palette.
				NorreLia.Application.AutoCAD.GetPendingItems().Remove(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public string GetName()
		{
			return ((PaletteSet)this.paletteSet).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		private void SetName(string name)
		{
			((PaletteSet)this.paletteSet).Name = name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public Size GetMinimumSize()
		{
			return ((PaletteSet)this.paletteSet).MinimumSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public void SetMinimumSize(Size size)
		{
			((PaletteSet)this.paletteSet).MinimumSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public Size GetSize()
		{
			return ((Window)this.paletteSet).Size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public void SetSize(Size size)
		{
			((Window)this.paletteSet).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public bool IsVisible()
		{
			return ((Window)this.paletteSet).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Show()
		{
			((Window)this.paletteSet).Visible = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public Action GetClosingHandler()
		{
			return this.closingHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[CompilerGenerated]
		public void SetClosingHandler(Action handler)
		{
			this.closingHandler = handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close()
		{
			// The callback runs before the window is hidden and closed.
			bool flag = this.GetClosingHandler() != null;
			if (flag)
			{
				this.GetClosingHandler()();
			}
			((Window)this.paletteSet).Visible = false;
			((Window)this.paletteSet).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddUserControl(NorreLia.UserInterface.IUserControl control)
		{
			((PaletteSet)this.paletteSet).Add(control.Name, control as UserControl);
		}
	}
}
