/*
 * A group box that exposes its size, name, location, tab stop and tab order through properties.
 * Each getter and private setter goes through a static helper that casts the passed object to a
 * Windows Forms Control or GroupBox and reads or writes the matching property there. The
 * properties are hidden from designer serialization and marked read-only, so only code inside this
 * class can assign them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DockedGroupBoxUi {
  class DockedGroupBox : NorreLia.UserInterface.GroupBox {

    /// <summary>
    /// FillDock always reports DockStyle.Fill. It never reads or changes the control's actual Dock
    /// value.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(null)]
    public DockStyle FillDock { [MethodImpl(MethodImplOptions.NoInlining)] get { return DockStyle.Fill; } }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public Size ControlSize { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetControlSize(this); } [MethodImpl(MethodImplOptions.NoInlining)] private set { SetControlSize(this, value); } }

    [ReadOnly(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ControlName { [MethodImpl(MethodImplOptions.NoInlining)] get { return (string)GetControlName(this); } [MethodImpl(MethodImplOptions.NoInlining)] private set { SetControlName(this, value); } }

    /// <summary>
    /// This Location hides the inherited Control.Location. Its getter and setter still reach the
    /// base property, because the helper casts to Control before accessing Location.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public Point Location { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetControlLocation(this); } [MethodImpl(MethodImplOptions.NoInlining)] private set { SetControlLocation(this, value); } }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public bool TabStopEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetTabStop(this); } [MethodImpl(MethodImplOptions.NoInlining)] private set { SetTabStop(this, value); } }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public int TabOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return GetTabIndex(this); } [MethodImpl(MethodImplOptions.NoInlining)] private set { SetTabIndex(this, value); } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnCreateControl() {
      base.OnCreateControl();
    }

    /// <summary>
    /// Each helper throws InvalidCastException if it is given an object that is not a Control. The
    /// properties always pass this, so the cast succeeds when they call it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Size GetControlSize(object control) {
      return ((Control)control).Size;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlSize(object control, Size size) {
      ((Control)control).Size = size;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControlName(object control) {
      return ((Control)control).Name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlName(object control, object name) {
      ((Control)control).Name = (string)name;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Point GetControlLocation(object control) {
      return ((Control)control).Location;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlLocation(object control, Point location) {
      ((Control)control).Location = location;
    }

    /// <summary>
    /// Unlike the other helpers, the tab-stop pair casts to GroupBox, the Windows Forms type
    /// imported here, rather than to Control.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool GetTabStop(object control) {
      return ((GroupBox)control).TabStop;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTabStop(object control, bool tabStop) {
      ((GroupBox)control).TabStop = tabStop;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetTabIndex(object control) {
      return ((Control)control).TabIndex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTabIndex(object control, int tabIndex) {
      ((Control)control).TabIndex = tabIndex;
    }
  }
}
