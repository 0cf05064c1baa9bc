/*
 * Wraps an AutoCAD palette set named by the caller, with a Guid derived from that name and the
 * title bar on the left. Hiding the palette runs CloseAction and removes it from
 * AutoCAD.PaletteSetes, the list Forms.ShowToolPalette searches before creating a new one. Close
 * runs CloseAction, then hides and closes the AutoCAD palette.
 */
using NorreLia.Data;
using NorreLia.UserInterface;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorreLia.Application
{
    internal class PaletteSet
    {
        private readonly Autodesk.AutoCAD.Windows.PaletteSet Refrence;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PaletteSet(string name)
        {
            // The Guid is built from the first 16 bytes of name.Md5().ToBytes(). GetRange throws
            // if fewer than 16 bytes are there.
            var arr = name.Md5().ToBytes().ToList().GetRange(0, 16).ToArray();
            Guid guid = new Guid(arr);

            Refrence
                = new Autodesk.AutoCAD.Windows.PaletteSet(name, null, guid)
                {
                    TitleBarLocation = Autodesk.AutoCAD.Windows.PaletteSetTitleBarLocation.Left,
                };
              
            this.Name = name;

            Refrence.StateChanged += Refrence_StateChanged;
        }

        /// <summary>
        /// Only the Hide state acts. CloseAction runs if it is set, then the wrapper leaves
        /// AutoCAD.PaletteSetes so a palette with its name can be created again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Refrence_StateChanged(object sender, Autodesk.AutoCAD.Windows.PaletteSetStateEventArgs e)
        {
            if (e.NewState == Autodesk.AutoCAD.Windows.StateEventIndex.Hide)
            {
                if(this.CloseAction != null)
                {
                    this.CloseAction();
                }
                AutoCAD.PaletteSetes.Remove(this);
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.Name;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                Refrence.Name = value;
            }
        }
        
        public Size MinimumSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.MinimumSize;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Refrence.MinimumSize = value;
            }
        }

        public Size Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.Size;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Refrence.Size = value;
            }
        }

        public bool Visible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show()
        {
            Refrence.Visible = true;
        }

        public Action CloseAction { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            if (this.CloseAction != null)
            {
                this.CloseAction();
            }

            Refrence.Visible = false;
            Refrence.Close();
        }

        /// <summary>
        /// control.Name becomes the palette name inside the set. The control is passed on as a
        /// WinForms UserControl through an as cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(IUserControl control)
        {
            Refrence.Add(control.Name, control as System.Windows.Forms.UserControl);
        }
    }
}
