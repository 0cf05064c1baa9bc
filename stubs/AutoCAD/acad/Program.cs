// Stand-in for the AutoCAD host's console: loads the plug-in and runs what is typed (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

// the tests start the console's Lisp runtime as the console does (Program.Collect, LispRuntime.Start)
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("NorreLia.Tests")]

namespace Acad
{
    /// <summary>
    /// The host's part: loads the plug-in, calls Initialize, then reads lines from standard input (or the file named).
    /// A command name runs that [CommandMethod]; "(name arg ...)" runs that [LispFunction] and prints
    /// what it returns. Prompts and the plug-in's modal windows take the following lines. At the end
    /// of input it calls Terminate.
    /// </summary>
    internal static class Program
    {
        private static readonly Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, MethodInfo> lispFunctions = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: acad NorreLia.dll [input-file]   (input from standard input when no file is named)");
                return 2;
            }
            // numbers are read and written the host's way, with a decimal point
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            System.Windows.Forms.Application.EnableVisualStyles();
            var input = args.Length == 2 ? new System.IO.StreamReader(args[1]) : Console.In;
            Editor.Input = input;
            Document.Runner = Run;

            // as the host does, a plug-in's own dependencies are found beside it
            var pluginFolder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(args[0]));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var file = System.IO.Path.Combine(pluginFolder, new AssemblyName(e.Name).Name + ".dll");
                return System.IO.File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Assembly plugin;
            try
            {
                plugin = Assembly.LoadFrom(args[0]);
            }
            catch (System.Exception e)
            {
                Console.Error.WriteLine("cannot load " + args[0] + ": " + e.Message);
                return 1;
            }
            var types = LoadableTypes(plugin);
            Collect(types);
            // the key driver's Lisp side (stubs/Licensing) and the host's Lisp behind accore.dll
            Collect(LoadableTypes(Assembly.LoadFrom(System.IO.Path.Combine(pluginFolder, "FlxLicensing.dll"))));
            LispRuntime.Start();
            var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            Dialogs.Watch(input);
            var extensions = new List<IExtensionApplication>();
            foreach (var t in types.Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface))
            {
                try
                {
                    var app = (IExtensionApplication)Instance(t);
                    app.Initialize();
                    extensions.Add(app);
                }
                catch (System.Exception e)
                {
                    Report(e);
                }
            }

            string line;
            while ((line = input.ReadLine()) != null)
            {
                // an empty line repeats nothing here; a line starting with ';' is a comment, as in a script
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith(";")) continue;
                Console.WriteLine("Command: " + line);
                Run(line);
                System.Windows.Forms.Application.DoEvents();
                Dialogs.ShowModeless();
                Palettes.Describe();
            }

            foreach (var app in extensions)
            {
                try { app.Terminate(); }
                catch (System.Exception e) { Report(e); }
            }
            return 0;
        }

        private static Type[] LoadableTypes(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        internal static void Collect(IEnumerable<Type> types)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            foreach (var t in types)
            {
                MethodInfo[] methods;
                try { methods = t.GetMethods(all); } catch (System.Exception) { continue; }
                foreach (var m in methods)
                {
                    try
                    {
                        foreach (var c in m.GetCustomAttributes<CommandMethodAttribute>()) commands[c.GlobalName] = m;
                        foreach (var l in m.GetCustomAttributes<LispFunctionAttribute>()) lispFunctions[l.GlobalName] = m;
                    }
                    catch (System.Exception) { }
                }
            }
        }

        /// <summary>One instance per declaring class, made on first use.</summary>
        private static object Instance(Type t)
        {
            if (!instances.TryGetValue(t, out var o))
            {
                o = Activator.CreateInstance(t, true);
                instances[t] = o;
            }
            return o;
        }

        private static object Invoke(MethodInfo m, object[] args)
        {
            var target = m.IsStatic ? null : Instance(m.DeclaringType);
            var ps = m.GetParameters();
            var call = new object[ps.Length];
            for (int i = 0; i < ps.Length && i < args.Length; i++) call[i] = args[i];
            return m.Invoke(target, call);
        }

        /// <summary>Runs a registered Lisp function on its arguments (no buffer when there are none); false when nothing defines it.</summary>
        internal static bool Call(string name, IList<TypedValue> args, out object result)
        {
            result = null;
            if (!lispFunctions.TryGetValue(name, out var f)) return false;
            result = Invoke(f, new object[] { args.Count == 0 ? null : new ResultBuffer(args.ToArray()) });
            return true;
        }

        /// <summary>Runs one typed line: a Lisp call or a command name.</summary>
        private static void Run(string line)
        {
            var text = line.Trim();
            try
            {
                if (LispRuntime.Setq(text, out var value)) Console.WriteLine(LispPrinter.Print(new ResultBuffer(value)));
                else if (text.StartsWith("("))
                {
                    var call = new LispReader(text).ReadCall(out var name);
                    // a function that returns nothing gives null, which prints as nil
                    if (Call(name, call, out var result)) Console.WriteLine(LispPrinter.Print(result));
                    else Console.WriteLine("; error: no function definition: " + name.ToUpperInvariant());
                }
                else
                {
                    // "_name" and ".name" run the command itself, as on the host's command line
                    var name = text.Split(' ')[0].TrimStart('_', '.');
                    if (!commands.TryGetValue(name, out var c) && string.Equals(name, "list", StringComparison.OrdinalIgnoreCase))
                    {
                        HostList();
                        return;
                    }
                    if (c == null && string.Equals(name, "pick", StringComparison.OrdinalIgnoreCase))
                    {
                        Palettes.Pick(text.Substring(text.Split(' ')[0].Length));
                        return;
                    }
                    if (c == null)
                    {
                        Console.WriteLine("Unknown command \"" + name.ToUpperInvariant() + "\".  Press F1 for help.");
                        return;
                    }
                    Invoke(c, new object[0]);
                }
            }
            catch (System.Exception e)
            {
                Report(e);
            }
        }

        /// <summary>The host's LIST command: the properties of the selected entities.</summary>
        private static void HostList()
        {
            var ed = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            var r = ed.GetSelection();
            if (r.Status != PromptStatus.OK) return;
            foreach (var id in r.Value.GetObjectIds())
            {
                var e = id.GetObject(OpenMode.ForRead);
                Console.WriteLine(Editor.DxfNameOf(e as Entity) + "  handle = " + e.Handle);
                foreach (var p in e.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.Name))
                {
                    var t = p.PropertyType;
                    if (p.GetIndexParameters().Length > 0 || !(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Point3d) || t == typeof(Vector3d) || t == typeof(Point2d))) continue;
                    if (p.DeclaringType == typeof(DBObject) || p.DeclaringType.IsSubclassOf(typeof(DBObject)) == false) continue;
                    object v;
                    try { v = p.GetValue(e); } catch (System.Exception) { continue; }
                    Console.WriteLine("    " + p.Name + " = " + Convert.ToString(v, CultureInfo.InvariantCulture));
                }
            }
        }

        private static void Report(System.Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.WriteLine("; error: " + e.GetType().FullName + ": " + e.Message);
            Console.Error.WriteLine(e);
        }
    }

    /// <summary>Reads the arguments of "(name arg ...)": strings, integers, reals, lists, T and nil.</summary>
    internal sealed class LispReader
    {
        private readonly string text;
        private int pos;
        internal LispReader(string text) { this.text = text; }

        internal List<TypedValue> ReadCall(out string name)
        {
            Expect('(');
            name = Atom();
            var values = new List<TypedValue>();
            while (true)
            {
                Skip();
                if (pos >= text.Length) throw new FormatException("malformed list on input");
                if (text[pos] == ')') { pos++; break; }
                Value(values);
            }
            return values;
        }

        private void Value(List<TypedValue> into)
        {
            Skip();
            if (text[pos] == '\'') { pos++; Skip(); }
            char c = text[pos];
            if (c == '(' && Builtin(into)) return;
            if (c == '(' && Point(into)) return;
            if (c == '(')
            {
                pos++;
                into.Add(new TypedValue((int)LispDataType.ListBegin));
                while (true)
                {
                    Skip();
                    if (pos >= text.Length) throw new FormatException("malformed list on input");
                    if (text[pos] == ')') { pos++; break; }
                    if (text[pos] == '.' && pos + 1 < text.Length && char.IsWhiteSpace(text[pos + 1]))
                    {
                        pos++; Value(into); Skip(); Expect(')');
                        into.Add(new TypedValue((int)LispDataType.DottedPair));
                        return;
                    }
                    Value(into);
                }
                into.Add(new TypedValue((int)LispDataType.ListEnd));
                return;
            }
            if (c == '"')
            {
                pos++;
                var sb = new StringBuilder();
                while (pos < text.Length && text[pos] != '"')
                {
                    if (text[pos] == '\\' && pos + 1 < text.Length)
                    {
                        pos++;
                        char e = text[pos];
                        sb.Append(e == 'n' ? '\n' : e == 't' ? '\t' : e == 'r' ? '\r' : e);
                    }
                    else sb.Append(text[pos]);
                    pos++;
                }
                if (pos >= text.Length) throw new FormatException("malformed string on input");
                pos++;
                into.Add(new TypedValue((int)LispDataType.Text, sb.ToString()));
                return;
            }
            var atom = Atom();
            if (string.Equals(atom, "nil", StringComparison.OrdinalIgnoreCase)) into.Add(new TypedValue((int)LispDataType.Nil));
            else if (string.Equals(atom, "T", StringComparison.OrdinalIgnoreCase)) into.Add(new TypedValue((int)LispDataType.T_atom, true));
            else if (int.TryParse(atom, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var i))
                into.Add(i >= short.MinValue && i <= short.MaxValue ? new TypedValue((int)LispDataType.Int16, (short)i) : new TypedValue((int)LispDataType.Int32, i));
            else if (double.TryParse(atom, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) into.Add(new TypedValue((int)LispDataType.Double, d));
            else into.AddRange(LispRuntime.ValueOf(atom)); // a symbol evaluates to its value, nil when it has none
        }

        /// <summary>A list of two or three numbers reaches the plug-in as a point, as the host passes it.</summary>
        private bool Point(List<TypedValue> into)
        {
            int start = pos;
            var m = System.Text.RegularExpressions.Regex.Match(text.Substring(pos), @"^\(\s*([-+0-9.eE]+)\s+([-+0-9.eE]+)(?:\s+([-+0-9.eE]+))?\s*\)");
            if (!m.Success) return false;
            var v = new List<double>();
            for (int g = 1; g <= 3; g++)
            {
                if (!m.Groups[g].Success) continue;
                if (!double.TryParse(m.Groups[g].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var d)) { pos = start; return false; }
                v.Add(d);
            }
            pos += m.Length;
            into.Add(v.Count == 2 ? new TypedValue((int)LispDataType.Point2d, new Point2d(v[0], v[1])) : new TypedValue((int)LispDataType.Point3d, new Point3d(v[0], v[1], v[2])));
            return true;
        }

        /// <summary>The host's own functions that name entities: (handent "hex") and (entlast).</summary>
        private bool Builtin(List<TypedValue> into)
        {
            int start = pos;
            pos++;
            Skip();
            int a = pos;
            while (pos < text.Length && (char.IsLetter(text[pos]))) pos++;
            var name = text.Substring(a, pos - a).ToLowerInvariant();
            var db = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            if (name == "handent")
            {
                var arg = new List<TypedValue>();
                Value(arg);
                Expect(')');
                var found = db.TryGetObjectId(new Handle(long.Parse(Convert.ToString(arg[0].Value), NumberStyles.HexNumber)), out var id) && !id.IsErased;
                into.Add(found ? new TypedValue((int)LispDataType.ObjectId, id) : new TypedValue((int)LispDataType.Nil));
                return true;
            }
            if (name == "entlast")
            {
                Expect(')');
                var ms = (BlockTableRecord)((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
                var last = ms.Cast<ObjectId>().LastOrDefault();
                into.Add(last.IsNull ? new TypedValue((int)LispDataType.Nil) : new TypedValue((int)LispDataType.ObjectId, last));
                return true;
            }
            pos = start;
            return false;
        }

        private string Atom()
        {
            Skip();
            int start = pos;
            while (pos < text.Length && !char.IsWhiteSpace(text[pos]) && text[pos] != '(' && text[pos] != ')' && text[pos] != '"') pos++;
            if (pos == start) throw new FormatException("malformed list on input");
            return text.Substring(start, pos - start);
        }

        private void Skip() { while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++; }

        private void Expect(char c)
        {
            Skip();
            if (pos >= text.Length || text[pos] != c) throw new FormatException("malformed list on input");
            pos++;
        }
    }

    /// <summary>Prints a returned value the way the Lisp prompt shows it.</summary>
    internal static class LispPrinter
    {
        internal static string Print(object value)
        {
            switch (value)
            {
                case null: return "nil";
                case ResultBuffer rb:
                    {
                        var items = rb.AsArray();
                        int i = 0;
                        var parts = new List<string>();
                        while (i < items.Length) parts.Add(Item(items, ref i));
                        if (parts.Count == 0) return "nil";
                        return parts.Count == 1 ? parts[0] : "(" + string.Join(" ", parts) + ")";
                    }
                case TypedValue tv: { int i = 0; return Item(new[] { tv }, ref i); }
                case bool b: return b ? "T" : "nil";
                case string s: return Quote(s);
                case double d: return Real(d);
                case float f: return Real(f);
                case int _: case short _: case long _: case byte _: return Convert.ToString(value, CultureInfo.InvariantCulture);
                case Point3d p: return "(" + Real(p.X) + " " + Real(p.Y) + " " + Real(p.Z) + ")";
                case Point2d p: return "(" + Real(p.X) + " " + Real(p.Y) + ")";
                case ObjectId id: return "<Entity name: " + id.Handle + ">";
                case System.Collections.IEnumerable e: return "(" + string.Join(" ", e.Cast<object>().Select(Print)) + ")";
                default: return Quote(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        private static string Item(TypedValue[] items, ref int i)
        {
            var tv = items[i++];
            switch ((LispDataType)tv.TypeCode)
            {
                case LispDataType.ListBegin:
                    {
                        var parts = new List<string>();
                        while (i < items.Length && items[i].TypeCode != (short)LispDataType.ListEnd)
                        {
                            if (items[i].TypeCode == (short)LispDataType.DottedPair) { i++; parts.Insert(parts.Count - 1, "."); break; }
                            parts.Add(Item(items, ref i));
                        }
                        if (i < items.Length && items[i].TypeCode == (short)LispDataType.ListEnd) i++;
                        return parts.Count == 0 ? "nil" : "(" + string.Join(" ", parts) + ")";
                    }
                case LispDataType.Nil: return "nil";
                case LispDataType.T_atom: return "T";
                case LispDataType.None: case LispDataType.Void: return "";
                case LispDataType.Text: return Quote(tv.Value as string ?? "");
                case LispDataType.Angle:
                case LispDataType.Orientation:
                case LispDataType.Double: return Real(Convert.ToDouble(tv.Value, CultureInfo.InvariantCulture));
                case LispDataType.Int16:
                case LispDataType.Int32: return Convert.ToString(tv.Value, CultureInfo.InvariantCulture);
                default: return Print(tv.Value);
            }
        }

        private static string Quote(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";

        private static string Real(double d)
        {
            var s = d.ToString("0.######", CultureInfo.InvariantCulture);
            return s.Contains(".") || s.Contains("E") ? s : s + ".0";
        }
    }

    /// <summary>
    /// The plug-in's modal windows: each one that opens is described on standard output and then
    /// driven by the next input lines: "name=value" sets a control, a button's text presses it, an
    /// empty line or the end of input closes the window.
    /// </summary>
    internal static class Dialogs
    {
        private static System.IO.TextReader input;
        private static readonly HashSet<Form> announced = new HashSet<Form>();
        private static System.Windows.Forms.Timer timer;

        internal static void Watch(System.IO.TextReader reader)
        {
            input = reader;
            timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) => Check();
            timer.Start();
        }

        private static void Check()
        {
            var form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !announced.Contains(f));
            if (form == null) return;
            announced.Add(form);
            form.FormClosed += (s, e) => announced.Remove(form);
            // a window hidden by its own button (to let the user draw) and shown again is driven again
            form.VisibleChanged += (s, e) => { if (!form.Visible) announced.Remove(form); };
            Describe(form);
            // The ticking timer does not fire again while this window is driven: a window that opens
            // meanwhile (a message box behind a button) is found by a timer of its own.
            using (var nested = new System.Windows.Forms.Timer { Interval = 200 })
            {
                nested.Tick += (s, e) => Check();
                nested.Start();
                Drive(form);
            }
        }

        /// <summary>Windows left open by a command (not modal) are described once; they stay open.</summary>
        internal static void ShowModeless()
        {
            foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.Modal && !announced.Contains(f)).ToList())
            {
                announced.Add(form);
                form.FormClosed += (s, e) => announced.Remove(form);
                Describe(form);
            }
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                // a property grid is described by its items, not by the parts it is made of
                if (!(child is PropertyGrid)) foreach (var d in All(child)) yield return d;
            }
        }

        private static void Describe(Form form)
        {
            Console.WriteLine("[window] " + form.Text);
            // a message box draws its text itself instead of holding it in a label
            var message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
            if (!string.IsNullOrEmpty(message)) Console.WriteLine("  " + message);
            DescribeControls(form);
        }

        /// <summary>The visible controls inside a window or a palette, with their values.</summary>
        internal static void DescribeControls(Control parent)
        {
            foreach (var c in All(parent).Where(c => c.Visible))
            {
                if (c is Button) Console.WriteLine("  [" + c.Text.Replace("&", "") + "]");
                else if (c is Label || c is TextBoxBase) { if (c.Text.Trim().Length > 0) Console.WriteLine("  " + (c is Label ? "" : c.Name + ": ") + c.Text.Trim()); }
                else if (c is CheckBox cb) Console.WriteLine("  " + c.Name + ": " + (cb.Checked ? "[x] " : "[ ] ") + cb.Text);
                else if (c is CheckedListBox cl) Console.WriteLine("  " + c.Name + ": " + string.Join(", ", cl.Items.Cast<object>().Select((o, i) => (cl.GetItemChecked(i) ? "[x] " : "[ ] ") + o)));
                else if (c is ListBox lb) Console.WriteLine("  " + c.Name + ": " + lb.Text + " of " + string.Join(", ", lb.Items.Cast<object>().Select(lb.GetItemText)));
                else if (c is ComboBox cbx) Console.WriteLine("  " + c.Name + ": " + cbx.Text + (cbx.Items.Count > 0 ? " of " + string.Join(", ", cbx.Items.Cast<object>().Select(cbx.GetItemText)) : ""));
                else if (c is PropertyGrid pg) { Console.WriteLine("  " + c.Name + ":"); Palettes.Describe(pg); }
                else if (c is ListControl || c is NumericUpDown) Console.WriteLine("  " + c.Name + ": " + c.Text);
            }
        }

        private static void Drive(Form form)
        {
            while (form.Visible)
            {
                var line = input.ReadLine();
                if (line == null || line.Trim().Length == 0)
                {
                    form.Close();
                    // at the end of input a window that refuses to close is closed anyway
                    if (line == null && form.Visible) form.Dispose();
                    return;
                }
                line = line.Trim();
                Console.WriteLine("> " + line);
                int eq = line.IndexOf('=');
                var all = All(form).ToList();
                if (eq > 0)
                {
                    var name = line.Substring(0, eq).Trim();
                    var value = line.Substring(eq + 1);
                    var c = all.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                    if (c == null) { Console.WriteLine("no control named " + name); continue; }
                    if (c is CheckBox cb) cb.Checked = value.Trim() == "1" || value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                    else if (c is RadioButton rb) rb.Checked = value.Trim() == "1" || value.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                    else if (c is ComboBox combo && combo.DropDownStyle == ComboBoxStyle.DropDownList)
                    {
                        combo.SelectedItem = combo.Items.Cast<object>().FirstOrDefault(i => Convert.ToString(i) == value);
                        // a pick from the list commits the selection, as the user's does
                        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
                    }
                    else if (c is CheckedListBox checks)
                    {
                        // "name=a,b" checks the items a and b and unchecks the others
                        var wanted = value.Split(',').Select(v => v.Trim()).ToList();
                        for (int i = 0; i < checks.Items.Count; i++) checks.SetItemChecked(i, wanted.Contains(Convert.ToString(checks.Items[i])));
                    }
                    else if (c is ListBox list) list.SelectedItem = list.Items.Cast<object>().FirstOrDefault(i => Convert.ToString(i) == value);
                    else if (c is NumericUpDown n) n.Value = decimal.Parse(value, CultureInfo.InvariantCulture);
                    else c.Text = value;
                    continue;
                }
                var button = all.OfType<ButtonBase>().FirstOrDefault(b => string.Equals(b.Text.Replace("&", ""), line, StringComparison.OrdinalIgnoreCase));
                if (button == null) { Console.WriteLine("no button " + line); continue; }
                if (button is Button b2) b2.PerformClick(); else button.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(button, new object[] { EventArgs.Empty });
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }
}
