// Stand-in for the AutoCAD host's API: palette sets and the host's dialogs (Autodesk.AutoCAD.Windows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    /// <summary>A host window: size, location and visibility are kept, nothing is drawn.</summary>
    public partial class Window : Runtime.DisposableWrapper
    {
        private bool visible;
        public Size Size { get; set; }
        public Point Location { get; set; }
        public string Text { get; set; } = "";
        public Icon Icon { get; set; }
        public IntPtr Handle => IntPtr.Zero;
        public virtual bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; OnVisibleChanged(value); }
        }
        protected virtual void OnVisibleChanged(bool visible) { }
        public void Focus() { }
        public void Close() => Visible = false;
    }

    [Flags]
    public enum PaletteSetStyles
    {
        ShowPropertiesMenu = 2, ShowAutoHideButton = 4, ShowCloseButton = 8, NameEditable = 16, Snappable = 32, ShowTabForSingle = 64,
        UsePaletteNameAsTitleForSingle = 128, SingleRowDock = 512, SingleColDock = 4096, NoTitleBar = 32768, PauseAutoRollupForChildModalDialog = 65536,
    }

    [Flags]
    public enum DockSides { None = 0, Left = 4096, Right = 8192, Top = 16384, Bottom = 32768 }

    public enum PaletteSetTitleBarLocation { Left = 0, Right = 1 }

    public enum StateEventIndex { Show = 0, Hide = 1, ThemeChange = 2, FontChange = 3 }

    public partial class PaletteSetStateEventArgs : EventArgs
    {
        public PaletteSetStateEventArgs(StateEventIndex state) { NewState = state; }
        public StateEventIndex NewState { get; }
    }

    public delegate void PaletteSetStateEventHandler(object sender, PaletteSetStateEventArgs e);

    public partial class Palette
    {
        internal Palette(PaletteSet set, string name, Control control) { PaletteSet = set; Name = name; Control = control; }
        public string Name { get; set; }
        public PaletteSet PaletteSet { get; }
        /// <summary>The control the palette holds; the host's console describes it.</summary>
        public Control Control { get; }
    }

    /// <summary>A dockable set of palettes, each holding a WinForms control.</summary>
    public partial class PaletteSet : Window, IEnumerable
    {
        private readonly List<Palette> palettes = new List<Palette>();
        public PaletteSet(string name) { Name = name; }
        public PaletteSet(string name, Guid toolId) : this(name) { Id = toolId; }
        public PaletteSet(string name, string cmd, Guid toolId) : this(name, toolId) { Command = cmd; }
        public string Name { get; set; }
        public Guid Id { get; }
        internal string Command { get; }
        public PaletteSetStyles Style { get; set; }
        public DockSides Dock { get; set; }
        public Size MinimumSize { get; set; }
        public PaletteSetTitleBarLocation TitleBarLocation { get; set; }
        public int Count => palettes.Count;
        public Palette this[int i] => palettes[i];
        public Palette Add(string name, Control control) { var p = new Palette(this, name, control); palettes.Add(p); return p; }
        public Palette Add(string name, Uri htmlPage) => Add(name, (Control)null);
        public void Remove(int index) => palettes.RemoveAt(index);
        public void CopyTo(Array array, int index) => ((ICollection)palettes).CopyTo(array, index);
        public IEnumerator GetEnumerator() => palettes.GetEnumerator();
        private static readonly List<PaletteSet> shown = new List<PaletteSet>();
        /// <summary>The palette sets now shown, in the order they were shown; the host's console describes them.</summary>
        public static PaletteSet[] Shown => shown.ToArray();
        protected override void OnVisibleChanged(bool visible)
        {
            if (visible) shown.Add(this); else shown.Remove(this);
            StateChanged?.Invoke(this, new PaletteSetStateEventArgs(visible ? StateEventIndex.Show : StateEventIndex.Hide));
        }
        public event PaletteSetStateEventHandler StateChanged;
        public event EventHandler Load { add { } remove { } }
        public event EventHandler Saving { add { } remove { } }
    }

    /// <summary>The host's colour dialog: a WinForms colour dialog giving an ACI or RGB colour.</summary>
    public partial class ColorDialog
    {
        public Colors.Color Color { get; set; } = Colors.Color.FromColorIndex(Colors.ColorMethod.ByAci, 7);
        public DialogResult ShowDialog()
        {
            using (var d = new System.Windows.Forms.ColorDialog { Color = Color.ColorValue })
            {
                var r = d.ShowDialog();
                if (r == DialogResult.OK) Color = Colors.Color.FromRgb(d.Color.R, d.Color.G, d.Color.B);
                return r;
            }
        }
        public void SetDialogTabs(ColorTabs tabs) { }
        [Flags] public enum ColorTabs { ACITab = 1, TrueColorTab = 2, ColorBookTab = 4 }
    }

    /// <summary>The host's lineweight dialog: a list of the lineweights.</summary>
    public partial class LineWeightDialog
    {
        public DatabaseServices.LineWeight LineWeight { get; set; } = DatabaseServices.LineWeight.ByLayer;
        public DialogResult ShowDialog() => Pick(Enum.GetValues(typeof(DatabaseServices.LineWeight)).Cast<object>().ToArray(), LineWeight, v => LineWeight = (DatabaseServices.LineWeight)v);
        internal static DialogResult Pick(object[] items, object current, Action<object> set)
        {
            using (var f = new Form { Width = 240, Height = 320, Text = "Select" })
            using (var l = new ListBox { Dock = DockStyle.Fill })
            {
                l.Items.AddRange(items); l.SelectedItem = current;
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                f.Controls.Add(l); f.Controls.Add(ok); f.AcceptButton = ok;
                var r = f.ShowDialog();
                if (r == DialogResult.OK && l.SelectedItem != null) set(l.SelectedItem);
                return r;
            }
        }
    }

    /// <summary>The host's linetype dialog: a list of the linetypes of the active drawing.</summary>
    public partial class LinetypeDialog
    {
        public DatabaseServices.ObjectId Linetype { get; set; }
        public DialogResult ShowDialog()
        {
            var db = DatabaseServices.HostApplicationServices.WorkingDatabase;
            var t = (DatabaseServices.LinetypeTable)db.LinetypeTableId.GetObject(DatabaseServices.OpenMode.ForRead);
            var names = t.Cast<DatabaseServices.ObjectId>().Select(i => ((DatabaseServices.LinetypeTableRecord)i.GetObject(DatabaseServices.OpenMode.ForRead)).Name).ToArray<object>();
            return LineWeightDialog.Pick(names, null, v => Linetype = t[(string)v]);
        }
    }

}
