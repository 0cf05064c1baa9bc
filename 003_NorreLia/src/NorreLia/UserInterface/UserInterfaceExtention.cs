/*
 * Extension methods that tie WinForms forms and palettes to a NorreLia document and walk control
 * trees for validation and naming. Open stores the document on the form or palette, then shows it
 * through the document's Forms service; without a document it uses the application's default one.
 * getControls lists controls in tab order, each control's children before the control itself.
 * Check and CheckAllAndFocus test IControls in that order and stop at the first failure.
 */
using System.Windows.Forms;
using System.Linq;
using NorreLia.Application;
using NorreLia.Data;
using NorreLia.Data.JSON;
using System.Collections.Generic;
using System.Numerics;

namespace NorreLia.UserInterface
{
    public static class UserInterfaceExtention
    {
        public static DialogResult Open(this Form source, NorreLia.Application.Document document)
            {
                source.Document = document;
                var result = document.Forms.ShowModalDialog(source);
                return result.ConvertEnum<DialogResult>();
            }

        public static DialogResult Open(this Form source)
            {
                return Open(source, NorreLia.Application.AutoCAD.Document);
            }

        /// <summary>
        /// Ouvre une palette dans AutoCad.
        /// </summary>
        /// <param name="source"></param>
        public static void Open(this ToolPalette source, NorreLia.Application.Document document)
            {
                source.Document = document;
                document.Forms.ShowToolPalette(source);
                // OnLoad runs after ShowToolPalette, so the palette's load logic sees the document
                // already assigned and the palette already shown.
                source.OnLoad();
            }

        public static void Open(this ToolPalette source)
            {
                Open(source, NorreLia.Application.AutoCAD.Document);
            }

        private static IEnumerable<System.Windows.Forms.Control> getControls(this System.Windows.Forms.Control source)
        {
            // Each level is sorted by TabIndex, and a control's descendants are yielded before the
            // control. For a panel P (TabIndex 0) holding A, followed by B (TabIndex 1), the order
            // is A, P, B.
            var controls = source.Controls.OfType<System.Windows.Forms.Control>().OrderBy(a => a.TabIndex);
            foreach (var control in controls)
            {
                var innerControls = control.GetControls();
                foreach (var innerControl in innerControls)
                {
                    yield return innerControl;
                }
                yield return control;
            }
        }

        public static System.Windows.Forms.Control[] GetControls(this System.Windows.Forms.Control container)
        {
            return container.getControls().ToArray();
        }
        public static IControl[] GetIControls(this IContainerControl container)
        {
            System.Windows.Forms.Control control = container as System.Windows.Forms.Control;
            // The container must also be a WinForms Control, because the as-cast result is used
            // with no null check.
            System.Windows.Forms.Control[] controls = control.GetControls();
            return controls.Where(c => c is IControl).Cast<IControl>().ToArray();
        }

        private static bool Check(this IContainerControl source, out IControl unVerify)
        {
            IControl[] controls = GetIControls(source);
            foreach (IControl control in controls)
            {
                // Controls marked AllowNull are skipped, so their Check never runs. The first
                // failing control is reported to the container, returned through unVerify, and
                // ends the scan.
                if (!control.AllowNull && !control.Check())
                {
                    source.OnCheckError(control);
                    unVerify = control;
                    return false;
                }
            }

            // OnChecked runs only after every control has passed. A false result with a null
            // unVerify marks a container-level failure.
            if (!source.OnChecked())
            {
                unVerify = null;
                return false;
            }
            else
            {
                unVerify = null;
                return true;
            }
        }

        public static bool Check(this IContainerControl source)
        {
            IControl unVerify;
            return source.Check(out unVerify);
        }



        public static bool CheckAllAndFocus(this System.Windows.Forms.Control source)
        {
            // This uses the same tab-order walk as Check but only focuses the failing control. It
            // never calls OnCheckError or OnChecked.
            IEnumerable<IControl> listControl = source.getControls().OfType<IControl>();
            foreach (IControl control in listControl)
            {
                if (!control.AllowNull && !control.Check())
                {
                    (control as System.Windows.Forms.Control).Focus();
                    return false;
                }
            }
            return true;

        }

        public static bool IsEmpty(this IControl source)
        {

            object values = source.Value;
            if (Data.Extension.IsEmpty(values)) return true;
            if (values is Values)
            {
                var valueList = values as Values;
                if (valueList.Count == 0) return true;
            }

            return false;
        }


        /// <summary>
        /// Retourne le handle du contrôl souce.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string GetHandle(this System.Windows.Forms.Control source)
        {
            string name = string.Empty;
            // The prefix is everything before the first underscore. "txt_Width_Max" drops "txt_"
            // and keeps "Width_Max"; a name with no underscore is kept whole.
            string[] listName = source.Name.Split('_');
            if (listName.Length > 1)
            {
                int pfLenght = listName[0].Length;
                name = source.Name.Substring(pfLenght + 1, source.Name.Length - pfLenght - 1);
            }
            else name = source.Name;

            // A container prefix replaces the stripped one. For example, "txt_Width" inside a
            // container with prefix "Beam" becomes "Beam_Width".
            var container = source.GetContainerControl() as IContainerControl;
            if (container != null && container.Prefix != null)
            {
                name = container.Prefix + "_" + name;
            }
            return name;
        }

        /// <summary>
        /// Retourne le handle du contrôl souce.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static string GetIControlHandle(this IControl source)
        {
            var control = source.ToControl();
            return control.GetHandle();
        }

        public static string GetLable(this IControl iControl)
        {
            // Only an exactly empty label falls back to "This parameter"; a null label is returned
            // as null.
            return iControl.Label == string.Empty ? "This parameter" : iControl.Label;
        }


        /// <summary>
        /// True when the text reads as a number in the current culture.
        /// </summary>
        public static bool IsNumeric(this string source)
        {
            return double.TryParse(source, out _);
        }

        public static void Add(this System.Windows.Forms.ComboBox.ObjectCollection source, params object[] values)
        {
            source.AddRange(values);
        }

        public static void Add(this System.Windows.Forms.ListBox.ObjectCollection source, params object[] values)
        {
            source.AddRange(values);
        }

        public static void Add(this System.Windows.Forms.CheckedListBox.ObjectCollection source, params object[] values)
        {
            source.AddRange(values);
        }

        public static object[] ToArray(this System.Windows.Forms.CheckedListBox.ObjectCollection source)
        {
            List<object> values = new List<object>();
            foreach (var item in source)
                values.Add(item);

            return values.ToArray();

        }

        public static System.Windows.Forms.Control ToControl(this IControl source)
        {
            // The as-cast yields null for an IControl that is not a Control.
            return source as System.Windows.Forms.Control;
        }

        internal static void OnCheckError(this IControl source)
        {
            System.Windows.Forms.Control control = source.ToControl();
            // Only a TabPage that is the direct parent is handled. Its TabControl switches to that
            // page before Focus, since a control on a hidden tab cannot take focus.
            TabPage page = control.Parent as TabPage;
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

        public static void ReplaceText(this System.Windows.Forms.Control source, string key, string value)
        {
            // Every %key% occurrence is replaced. With key "Name" and value "Beam", "Size of
            // %Name%" becomes "Size of Beam".
            var text = source.Text.Replace("%" + key + "%", value);
            source.Text = text;
        }

        public static List<T> ToList<T>(this Values source)
        {
            List<T> to = new List<T>();
            // A null Values yields an empty list. Each entry is deserialized separately, so the
            // rows keep source order.
            if (source != null)
            {
                foreach (var s in source)
                {
                    T row = JSONSerializer.Deserialize<T>(s);
                    to.Add(row);
                }
            }
            return to;
        }
       
    }
}
