namespace NorreLia.UserInterface
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class WizardPage : WizardElements
    {
        /// <summary>
        /// This field backs the Next property. It is read but never assigned here.
        /// </summary>
        private string next;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isReturnPoint = false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnAction()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnSetAsCurrent()
        {
        }

        /// <summary>
        /// The base start logic runs first. The page is then brought to the top of its parent's
        /// z-order, so it covers sibling pages.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStart()
        {
            base.OnStart();
            this.BringToFront();
        }

        /// <summary>
        /// This property declares no override, so it hides Control.Dock. The getter always reports
        /// Fill, whatever dock style the control actually has.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DefaultValue(DockStyle.Bottom)]
        public DockStyle Dock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return DockStyle.Fill;
            }
        }

        /// <summary>
        /// This is null when the page is not yet inside a form, or when its form is not a Wizard.
        /// </summary>
        public Wizard Wizard
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get =>
                GetParentForm(this) as Wizard;
        }

        /// <summary>
        /// This returns the runtime type's simple name, so an instance of a subclass MyPage reports
        /// "MyPage" whatever Control.Name holds.
        /// </summary>
        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get =>
                (string) GetMemberName(GetObjectType(this));
        }

        /// <summary>
        /// This is virtual, so a subclass can return its own value in place of the field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public virtual string Next
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get =>
                this.next;
        }

        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsReturnPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.isReturnPoint;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this.isReturnPoint = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public Point Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get =>
                GetControlLocation(this);
        }

        /// <summary>
        /// This always reports 400 by 400 and hides WizardElements.Size. The control's real size is
        /// left unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public Size Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Size(400, 400);
            }
        }

        /// <summary>
        /// This holds the same text as the name of the OnAction hook above.
        /// </summary>
        public static string Action =>
            "OnAction";

        /// <summary>
        /// This helper and the ones below cast their argument to Control. An argument that is not a
        /// Control throws InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object a, Point b)
        {
            ((Control) a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object a, DockStyle b)
        {
            ((Control) a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object a, bool b)
        {
            ((Control) a).Visible = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object a)
        {
            ((Control) a).BringToFront();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object a)
        {
            Point point = ((Control) a).Location;
            return point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object a)
        {
            Form form = ((Control) a).FindForm();
            return form;
        }

        /// <summary>
        /// A null argument throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetObjectType(object a)
        {
            Type type = a.GetType();
            return type;
        }

        /// <summary>
        /// The name has no namespace. A generic type gives its name with an arity suffix, for
        /// example "Page`1".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object a) => 
            ((Type) a).Name;
    }
}
