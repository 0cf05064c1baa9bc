/*
 * Extension methods that open forms and tool palettes against a document, walk a control tree in
 * tab order, validate the controls that implement IControl, and build handles from control names.
 * EnumerateControls is the shared walk behind GetControls, GetIControls, Check and
 * CheckAllAndFocus, so all of them see controls in the same order. Validation stops at the first
 * required control whose own Check fails. GetHandle turns a control's Name into a key, adding the
 * Prefix of the nearest IContainerControl when it has one. The remaining members are small
 * adapters for list collections and Values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public static class UserInterfaceExtention
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DialogResult Open(this Form source, NorreLia.Application.Document document)
        {
            // Document is assigned before the dialog is shown, so code that runs while the form is
            // displayed already sees it; the modal result is then converted to the WinForms
            // DialogResult through ConvertEnum.
            source.Document = document;
            DialogResult result = document.Forms.ShowModalDialog((NorreLia.Application.IForm)(object)source);
            return NorreLia.Data.Extension.ConvertEnum<DialogResult>((System.IConvertible)result);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DialogResult Open(this Form source)
        {
            return source.Open(((NorreLia.Application.Document)(((NorreLia.Application.AutoCAD.Document)))));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Open(this ToolPalette source, NorreLia.Application.Document document)
        {
            // OnLoad is called only after ShowToolPalette returns, so at that point the palette is
            // already shown and its Document is set.
            source.Document = document;
            document.Forms.ShowToolPalette((IToolPalette)(object)source);
            source.OnLoad();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Open(this ToolPalette source)
        {
            source.Open(((NorreLia.Application.Document)(((NorreLia.Application.AutoCAD.Document)))));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static IEnumerable<System.Windows.Forms.Control> EnumerateControls(this System.Windows.Forms.Control container)
        {
            // Children are sorted by TabIndex at every level, and each control's descendants are
            // yielded before the control itself; for example, a panel P (tab 0) holding B (tab 0)
            // and A (tab 1), followed by a button C (tab 1), yields B, A, P, C.
            foreach (System.Windows.Forms.Control control in container.Controls.OfType<System.Windows.Forms.Control>().OrderBy(c => c.TabIndex))
            {
                foreach (System.Windows.Forms.Control child in control.GetControls())
                {
                    yield return child;
                }
                yield return control;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Windows.Forms.Control[] GetControls(this System.Windows.Forms.Control container)
        {
            return ((System.Windows.Forms.Control[])(System.Linq.Enumerable.ToArray<System.Windows.Forms.Control>(container.EnumerateControls())));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static IControl[] GetIControls(this IContainerControl container)
        {
            // The container must also be a Control: otherwise the as-cast yields null and reading
            // its Controls inside GetControls throws.
            System.Windows.Forms.Control control = container as System.Windows.Forms.Control;
            System.Windows.Forms.Control[] controls = control.GetControls();
            IControl[] iControls = controls.Where(c => c is IControl).Cast<IControl>().ToArray();
            return iControls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool Check(this object source, out IControl control)
        {
            // A source that is not an IContainerControl throws InvalidCastException here.
            IContainerControl container = (IContainerControl)source;
            IControl[] iControls = container.GetIControls();
            for (int i = 0; i < iControls.Length; i++)
            {
                IControl iControl = iControls[i];
                // Only required controls (AllowNull false) are checked; the first failure in walk
                // order is reported to the container through OnCheckError and handed back through
                // the out parameter, and later controls are not checked.
                if (!iControl.AllowNull && !iControl.Check())
                {
                    container.OnCheckError(iControl);
                    control = iControl;
                    return false;
                }
            }
            control = null;
            // When every required control passes, the container's OnChecked result decides, so the
            // container can still reject the whole set.
            return container.OnChecked();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Check(this IContainerControl source)
        {
            // The failing control is discarded; callers get only the pass or fail result.
            IControl control = default(IControl);
            return source.Check(out control);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CheckAllAndFocus(this System.Windows.Forms.Control source)
        {
            // Unlike Check, no container hooks are called here; the first failing required control
            // is focused instead. Because descendants come first, a failing control inside a panel
            // is found before controls that follow the panel.
            IEnumerable<IControl> controls = source.EnumerateControls().OfType<IControl>();
            foreach (IControl control in controls)
            {
                if (!control.AllowNull && !control.Check())
                {
                    (control as System.Windows.Forms.Control).Focus();
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsEmpty(this IControl source)
        {
            object value = source.Value;
            // A value counts as empty when Data.Extension.IsEmpty says so, or when it is a Values
            // collection with no items; any other value, including a non-empty collection, is not
            // empty.
            if (NorreLia.Data.Extension.IsEmpty(value))
            {
                return true;
            }
            if (value is NorreLia.Data.Collections.Values)
            {
                NorreLia.Data.Collections.Values values = value as NorreLia.Data.Collections.Values;
                return values.Count == 0;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetHandle(this System.Windows.Forms.Control source)
        {
            string handle = string.Empty;
            // Everything up to and including the first underscore is dropped, for example
            // "txt_Pipe_Size" becomes "Pipe_Size". A name without an underscore is used whole, and
            // "_Size" becomes "Size".
            string[] parsed = source.Name.Split(new char[] { '_' });
            bool composite = parsed.Length > 1;
            if (composite)
            {
                int count = parsed[0].Length;
                handle = source.Name.Substring(count + 1, source.Name.Length - count - 1);
            }
            else
            {
                handle = source.Name;
            }
            // The prefix and a separator string are added only when the nearest container control
            // implements IContainerControl and its Prefix is not null.
            IContainerControl parent = source.GetContainerControl() as IContainerControl;
            if (parent != null && parent.Prefix != null)
            {
                handle = string.Concat(parent.Prefix, Resources2.Strings.o5WcDVaajB(21540), handle);
            }
            return handle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetIControlHandle(this IControl source)
        {
            // The IControl must be a Control: otherwise ToControl returns null and GetHandle
            // throws when it reads Name.
            return ((string)(((System.Windows.Forms.Control)(((IControl)(source)).ToControl())).GetHandle()));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetLable(this IControl iControl)
        {
            string lable = ((string)(((string)(iControl.Label)) == System.String.Empty ? System.String.Empty : iControl.Label));
            return lable;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Add(this System.Windows.Forms.ComboBox.ObjectCollection source, params object[] values)
        {
            // The params overloads pass all items to AddRange in one call. A call with a single
            // object still resolves to the collection's own Add(object) instance method, because
            // C# prefers instance methods over extension methods.
            source.AddRange(((object[])(values)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Add(this System.Windows.Forms.ListBox.ObjectCollection source, params object[] values)
        {
            source.AddRange(((object[])(values)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Add(this System.Windows.Forms.CheckedListBox.ObjectCollection source, params object[] values)
        {
            source.AddRange(((object[])(values)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object[] ToArray(this System.Windows.Forms.CheckedListBox.ObjectCollection source)
        {
            // The items are copied into a new array in list order, so later changes to the
            // collection do not affect the returned array.
            System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
            foreach (object value in source)
            {
                list.Add(value);
            }
            return list.ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Windows.Forms.Control ToControl(this IControl source)
        {
            return source as System.Windows.Forms.Control;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SelectParentTab(this object source)
        {
            // The source must be an IControl. The tab switches only when the control sits directly
            // on a TabPage that belongs to a TabControl; a control nested deeper, such as inside a
            // panel on the page, is focused without selecting its tab.
            System.Windows.Forms.Control control = ((IControl)source).ToControl();
            System.Windows.Forms.TabPage page = control.Parent as System.Windows.Forms.TabPage;
            if (page != null)
            {
                TabControl tabControl = page.Parent as TabControl;
                if (tabControl != null)
                {
                    tabControl.SelectedTab = page;
                }
            }
            control.Focus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ReplaceText(this System.Windows.Forms.Control source, string key, string value)
        {
            // The key is wrapped on both sides in the same delimiter string, and every occurrence
            // of the wrapped key in Text is replaced.
            string text = source.Text.Replace(string.Concat(Resources2.Strings.o5WcDVaajB(8776), key, Resources2.Strings.o5WcDVaajB(8776)), value);
            source.Text = text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<T> ToList<T>(this NorreLia.Data.Collections.Values source)
        {
            // A null source gives an empty list instead of an exception; each item is converted to
            // T by JSONSerializer, in collection order.
            System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
            if (source != null)
            {
                foreach (object item in source)
                {
                    T value = NorreLia.Data.JSON.JSONSerializer.Deserialize<T>(item);
                    list.Add(value);
                }
            }
            return list;
        }
    }
}
