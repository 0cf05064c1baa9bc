// Stand-in for the AutoCAD host's API: the editor, whose prompts read their answers from standard input, one line each (Autodesk.AutoCAD.EditorInput).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { None = 5000, Modeless = 5027, Other = 5028, OK = 5100, Keyword = -5005, Cancel = -5002, Error = -5001 }

    public partial class Keyword
    {
        public Keyword(string globalName, string localName, string displayName) { GlobalName = globalName; LocalName = localName; DisplayName = displayName; }
        public string GlobalName { get; set; }
        public string LocalName { get; set; }
        public string DisplayName { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsReadOnly => false;
    }

    public partial class KeywordCollection : IEnumerable<Keyword>, IEnumerable
    {
        private readonly List<Keyword> items = new List<Keyword>();
        public void Add(string globalName) => Add(globalName, globalName, globalName);
        public void Add(string globalName, string localName) => Add(globalName, localName, localName);
        public void Add(string globalName, string localName, string displayName) => items.Add(new Keyword(globalName, localName, displayName));
        public void Add(string globalName, string localName, string displayName, bool visible, bool enabled) => items.Add(new Keyword(globalName, localName, displayName) { Visible = visible, Enabled = enabled });
        public void Clear() => items.Clear();
        public int Count => items.Count;
        public Keyword this[int i] => items[i];
        public string Default { get; set; }
        public string GetDisplayString(bool showNoDefault) => items.Count == 0 ? "" : "[" + string.Join("/", items.Where(k => k.Visible).Select(k => k.DisplayName)) + "]";
        internal Keyword Match(string text) =>
            items.FirstOrDefault(k => k.Enabled && (string.Equals(k.LocalName, text, StringComparison.OrdinalIgnoreCase) || string.Equals(k.GlobalName, text, StringComparison.OrdinalIgnoreCase)))
            ?? items.FirstOrDefault(k => k.Enabled && text.Length > 0 && k.LocalName.StartsWith(text, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<Keyword> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract partial class PromptOptions
    {
        protected PromptOptions(string message) { Message = message ?? ""; }
        protected PromptOptions(string messageAndKeywords, string globalKeywords) : this(messageAndKeywords) { SetMessageAndKeywords(messageAndKeywords, globalKeywords); }
        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AppendKeywordsToMessage { get; set; } = true;
        public bool IsReadOnly => false;
        /// <summary>"Text [A/B]" with global names "A B": the part in brackets names the keywords.</summary>
        internal void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            Message = messageAndKeywords ?? "";
            int a = Message.IndexOf('['), b = Message.IndexOf(']');
            var locals = a >= 0 && b > a ? Message.Substring(a + 1, b - a - 1).Split('/') : new string[0];
            var globals = (globalKeywords ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Keywords.Clear();
            for (int i = 0; i < globals.Length; i++) Keywords.Add(globals[i], i < locals.Length ? locals[i] : globals[i]);
            AppendKeywordsToMessage = false;
        }
        internal string Text => AppendKeywordsToMessage && Keywords.Count > 0 ? Message + " " + Keywords.GetDisplayString(true) + ": " : Message;
    }

    public abstract partial class PromptEditorOptions : PromptOptions
    {
        protected PromptEditorOptions(string message) : base(message) { }
        protected PromptEditorOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
    }

    public abstract partial class PromptCornerOptionsBase : PromptEditorOptions
    {
        protected PromptCornerOptionsBase(string message) : base(message) { }
        protected PromptCornerOptionsBase(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool UseDashedLine { get; set; }
        public bool LimitsChecked { get; set; }
    }

    public partial class PromptPointOptions : PromptCornerOptionsBase
    {
        public PromptPointOptions(string message) : base(message) { }
        public PromptPointOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
    }

    public partial class PromptCornerOptions : PromptCornerOptionsBase
    {
        public PromptCornerOptions(string message, Point3d basePoint) : base(message) { BasePoint = basePoint; UseBasePoint = true; }
        public PromptCornerOptions(string messageAndKeywords, string globalKeywords, Point3d basePoint) : base(messageAndKeywords, globalKeywords) { BasePoint = basePoint; UseBasePoint = true; }
    }

    public abstract partial class PromptNumericalOptions : PromptEditorOptions
    {
        protected PromptNumericalOptions(string message) : base(message) { }
        protected PromptNumericalOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
        public bool AllowNone { get; set; }
        public bool AllowZero { get; set; } = true;
        public bool AllowNegative { get; set; } = true;
        public bool AllowArbitraryInput { get; set; }
        public bool UseDefaultValue { get; set; }
    }

    public partial class PromptDoubleOptions : PromptNumericalOptions
    {
        public PromptDoubleOptions(string message) : base(message) { }
        public PromptDoubleOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
        public double DefaultValue { get; set; }
    }

    public partial class PromptDistanceOptions : PromptDoubleOptions
    {
        public PromptDistanceOptions(string message) : base(message) { }
        public PromptDistanceOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool UseDashedLine { get; set; }
    }

    public partial class PromptStringOptions : PromptEditorOptions
    {
        public PromptStringOptions(string message) : base(message) { }
        public bool AllowSpaces { get; set; }
        public string DefaultValue { get; set; } = "";
        public bool UseDefaultValue { get; set; }
    }

    public partial class PromptKeywordOptions : PromptEditorOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }
        public PromptKeywordOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
        public bool AllowNone { get; set; }
        public bool AllowArbitraryInput { get; set; }
    }

    public partial class PromptEntityOptions : PromptEditorOptions
    {
        private readonly List<(Type type, bool exact)> allowed = new List<(Type, bool)>();
        public PromptEntityOptions(string message) : base(message) { }
        public PromptEntityOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords, globalKeywords) { }
        public bool AllowNone { get; set; }
        internal string RejectMessage { get; private set; } = "";
        internal bool Allows(DBObject o) => allowed.Count == 0 || allowed.Any(a => a.exact ? o.GetType() == a.type : a.type.IsInstanceOfType(o));
    }

    public partial class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; } = "Select objects: ";
        public bool SingleOnly { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
    }
    public delegate void SelectionTextInputEventHandler(object sender, EventArgs e);

    public partial class PromptResult
    {
        internal PromptResult(PromptStatus status, string text) { Status = status; StringResult = text ?? ""; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
        public override string ToString() => ToString(CultureInfo.CurrentCulture);
        public virtual string ToString(IFormatProvider provider) => "(" + Status + "," + StringResult + ")";
    }

    public partial class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, string text, Point3d value) : base(status, text) { Value = value; }
        public Point3d Value { get; }
        public override string ToString(IFormatProvider provider) => "(" + Status + "," + Value.ToString(provider) + ")";
    }

    public partial class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, string text, double value) : base(status, text) { Value = value; }
        public double Value { get; }
    }

    public partial class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, string text, ObjectId id, Point3d picked) : base(status, text) { ObjectId = id; PickedPoint = picked; }
        public ObjectId ObjectId { get; }
        public Point3d PickedPoint { get; }
    }

    public partial class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) { Status = status; Value = value; }
        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public partial class SelectedObject
    {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public partial class SelectionSet : IEnumerable<SelectedObject>, IEnumerable
    {
        private readonly List<ObjectId> ids;
        internal SelectionSet(IEnumerable<ObjectId> ids) { this.ids = ids.ToList(); }
        public int Count => ids.Count;
        public SelectedObject this[int i] => new SelectedObject(ids[i]);
        public ObjectId[] GetObjectIds() => ids.ToArray();
        public IEnumerator<SelectedObject> GetEnumerator() => ids.Select(i => new SelectedObject(i)).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Entity filter as the host reads it: type (0), layer (8), colour (62), application of xdata (1001), with -4 grouping.</summary>
    public partial class SelectionFilter
    {
        private readonly TypedValue[] values;
        public SelectionFilter(TypedValue[] values) { this.values = values ?? new TypedValue[0]; }
        internal bool Matches(Entity e)
        {
            int i = 0;
            return All(e, ref i, null);
        }
        private bool All(Entity e, ref int i, string close)
        {
            var results = new List<bool>();
            string op = close == null ? "and" : close.Trim('<', '>', ' ').ToLowerInvariant();
            while (i < values.Length)
            {
                var tv = values[i++];
                if (tv.TypeCode == -4)
                {
                    var s = (tv.Value as string ?? "").Trim().ToLowerInvariant();
                    if (s.EndsWith(">")) break;
                    results.Add(All(e, ref i, s));
                    continue;
                }
                results.Add(One(e, tv));
            }
            switch (op)
            {
                case "or": return results.Any(x => x);
                case "xor": return results.Count(x => x) == 1;
                case "not": return !results.All(x => x);
                default: return results.All(x => x);
            }
        }
        private static bool One(Entity e, TypedValue tv)
        {
            switch (tv.TypeCode)
            {
                case 0: return Wild(Editor.DxfName(e), tv.Value as string);
                case 8: return Wild(e.Layer, tv.Value as string);
                case 6: return Wild(e.Linetype, tv.Value as string);
                case 62: return e.Color.ColorIndex == Convert.ToInt32(tv.Value);
                case 2: return e is BlockReference b ? Wild(b.Name, tv.Value as string) : false;
                case 1001: return (tv.Value as string ?? "").Split(',').Any(a => Wild(a, "*") && e.GetXDataForApplication(a.Trim()) != null || (a.Contains("*") && e.XData != null && e.XData.AsArray().Any(x => x.TypeCode == 1001 && Wild((string)x.Value, a))));
                case 1: return e is DBText t ? Wild(t.TextString, tv.Value as string) : e is MText m && Wild(m.Contents, tv.Value as string);
                // Space (67) and layout (410) are not read from the entity: this stub treats every
                // entity as being in model space, so code 67 matches only 0 and code 410 matches
                // only a pattern that fits Model. AutoCAD checks each entity's own space and
                // layout.
                case 67: return Convert.ToInt32(tv.Value) == 0;
                case 410: return Wild("Model", tv.Value as string);
                // Any other group code matches every entity in this stub, while AutoCAD filters on
                // many more codes.
                default: return true;
            }
        }
        internal static bool Wild(string value, string pattern)
        {
            if (pattern == null) return false;
            foreach (var p in pattern.Split(','))
            {
                var rx = "^" + System.Text.RegularExpressions.Regex.Escape(p.Trim()).Replace("\\*", ".*").Replace("\\?", ".").Replace("\\#", "[0-9]").Replace("@", "[A-Za-z]") + "$";
                if (System.Text.RegularExpressions.Regex.IsMatch(value ?? "", rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase)) return true;
            }
            return false;
        }
    }

    /// <summary>The command line: messages go to standard output, prompts read one line of standard input each.</summary>
    public partial class Editor
    {
        private readonly Document document;
        private ObjectId[] lastSelection = new ObjectId[0];
        private ObjectId[] implied = new ObjectId[0];
        internal Editor(Document d) { document = d; }
        public Document Document => document;
        internal ViewTableRecord CurrentView { get; private set; } = new ViewTableRecord();

        /// <summary>Where the answers come from; the console sets it to its own reader.</summary>
        public static System.IO.TextReader Input { get; set; } = Console.In;

        public void WriteMessage(string message) => Console.Write(message);
        public void WriteMessage(string format, params object[] args) => Console.Write(args == null || args.Length == 0 ? format : string.Format(format, args));

        private string Ask(string prompt)
        {
            Console.Write(prompt);
            var line = Input.ReadLine();
            Console.WriteLine(line == null ? "" : line);
            return line;
        }

        internal static bool TryPoint(string s, out Point3d p)
        {
            p = Point3d.Origin;
            var parts = s.Trim().Trim('(', ')').Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2 || parts.Length > 3) return false;
            var v = new double[3];
            for (int i = 0; i < parts.Length; i++) if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) return false;
            p = new Point3d(v); return true;
        }

        private PromptPointResult Point(PromptCornerOptionsBase o)
        {
            while (true)
            {
                var s = Ask(o.Text);
                if (s == null) return new PromptPointResult(PromptStatus.Cancel, "", Point3d.Origin);
                if (s.Trim().Length == 0) { if (o.AllowNone) return new PromptPointResult(PromptStatus.None, "", Point3d.Origin); continue; }
                if (TryPoint(s, out var p))
                {
                    if (s.Trim().StartsWith("@") == false && o.UseBasePoint && s.Trim().StartsWith("+")) p = o.BasePoint + p.GetAsVector();
                    return new PromptPointResult(PromptStatus.OK, s, p);
                }
                if (s.Trim().StartsWith("@") && TryPoint(s.Trim().Substring(1), out var rel))
                    return new PromptPointResult(PromptStatus.OK, s, (o.UseBasePoint ? o.BasePoint : Point3d.Origin) + rel.GetAsVector());
                var k = o.Keywords.Match(s.Trim());
                if (k != null) return new PromptPointResult(PromptStatus.Keyword, k.GlobalName, Point3d.Origin);
                if (o.AllowArbitraryInput) return new PromptPointResult(PromptStatus.Keyword, s, Point3d.Origin);
                Console.WriteLine("Invalid point.");
            }
        }
        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));
        public PromptPointResult GetPoint(PromptPointOptions o) => Point(o);
        public PromptPointResult GetCorner(PromptCornerOptions o) => Point(o);

        private PromptDoubleResult Number(PromptDoubleOptions o, Func<string, (bool ok, double v)> parse)
        {
            while (true)
            {
                var text = o.Text + (o.UseDefaultValue ? " <" + o.DefaultValue.ToString(CultureInfo.InvariantCulture) + ">: " : "");
                var s = Ask(text);
                if (s == null) return new PromptDoubleResult(PromptStatus.Cancel, "", 0);
                if (s.Trim().Length == 0)
                {
                    if (o.UseDefaultValue) return new PromptDoubleResult(PromptStatus.OK, "", o.DefaultValue);
                    if (o.AllowNone) return new PromptDoubleResult(PromptStatus.None, "", 0);
                    continue;
                }
                var r = parse(s.Trim());
                if (r.ok)
                {
                    if (!o.AllowZero && r.v == 0) { Console.WriteLine("Requires a nonzero value."); continue; }
                    if (!o.AllowNegative && r.v < 0) { Console.WriteLine("Value must be positive."); continue; }
                    return new PromptDoubleResult(PromptStatus.OK, s, r.v);
                }
                var k = o.Keywords.Match(s.Trim());
                if (k != null) return new PromptDoubleResult(PromptStatus.Keyword, k.GlobalName, 0);
                if (o.AllowArbitraryInput) return new PromptDoubleResult(PromptStatus.Keyword, s, 0);
                Console.WriteLine("Requires numeric value.");
            }
        }
        private static (bool, double) ParseDouble(string s) => (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var v), v);
        /// <summary>A distance: a number, or two points "x,y;x,y" (or one point from the base point).</summary>
        public PromptDoubleResult GetDistance(string message) => GetDistance(new PromptDistanceOptions(message));
        public PromptDoubleResult GetDistance(PromptDistanceOptions o) => Number(o, s =>
        {
            var (ok, v) = ParseDouble(s);
            if (ok) return (true, v);
            var parts = s.Split(';');
            if (parts.Length == 2 && TryPoint(parts[0], out var a) && TryPoint(parts[1], out var b)) return (true, a.DistanceTo(b));
            if (parts.Length == 1 && o.UseBasePoint && TryPoint(s, out var c)) return (true, o.BasePoint.DistanceTo(c));
            return (false, 0);
        });
        public PromptResult GetString(string message) => GetString(new PromptStringOptions(message));
        public PromptResult GetString(PromptStringOptions o)
        {
            var s = Ask(o.Text + (o.UseDefaultValue ? " <" + o.DefaultValue + ">: " : ""));
            if (s == null) return new PromptResult(PromptStatus.Cancel, "");
            if (s.Length == 0 && o.UseDefaultValue) s = o.DefaultValue;
            if (!o.AllowSpaces) { int i = s.IndexOf(' '); if (i >= 0) s = s.Substring(0, i); }
            return new PromptResult(PromptStatus.OK, s);
        }
        public PromptResult GetKeywords(string message, params string[] globalKeywords)
        {
            var o = new PromptKeywordOptions(message);
            foreach (var k in globalKeywords) o.Keywords.Add(k);
            return GetKeywords(o);
        }
        public PromptResult GetKeywords(PromptKeywordOptions o)
        {
            while (true)
            {
                var s = Ask(o.Text + (o.Keywords.Default != null ? " <" + o.Keywords.Default + ">: " : ""));
                if (s == null) return new PromptResult(PromptStatus.Cancel, "");
                if (s.Trim().Length == 0)
                {
                    if (o.Keywords.Default != null) return new PromptResult(PromptStatus.OK, o.Keywords.Default);
                    if (o.AllowNone) return new PromptResult(PromptStatus.None, "");
                    continue;
                }
                var k = o.Keywords.Match(s.Trim());
                if (k != null) return new PromptResult(PromptStatus.OK, k.GlobalName);
                if (o.AllowArbitraryInput) return new PromptResult(PromptStatus.OK, s);
                Console.WriteLine("Invalid option keyword.");
            }
        }

        internal static bool TryHandle(Database db, string text, out ObjectId id)
        {
            id = ObjectId.Null;
            return long.TryParse(text.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var h) && db.TryGetObjectId(new Handle(h), out id) && !id.IsErased;
        }

        /// <summary>An entity: its handle (hex), optionally followed by the picked point.</summary>
        public PromptEntityResult GetEntity(PromptEntityOptions o)
        {
            while (true)
            {
                var s = Ask(o.Text);
                if (s == null) return new PromptEntityResult(PromptStatus.Cancel, "", ObjectId.Null, Point3d.Origin);
                if (s.Trim().Length == 0) { if (o.AllowNone) return new PromptEntityResult(PromptStatus.None, "", ObjectId.Null, Point3d.Origin); continue; }
                var parts = s.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (TryHandle(document.Database, parts[0], out var id) && id.Object is Entity e)
                {
                    if (!o.Allows(e)) { Console.WriteLine(o.RejectMessage); continue; }
                    var picked = parts.Length > 1 && TryPoint(parts[1], out var p) ? p : e.ExtentPoints().FirstOrDefault();
                    return new PromptEntityResult(PromptStatus.OK, s, id, picked);
                }
                var k = o.Keywords.Match(s.Trim());
                if (k != null) return new PromptEntityResult(PromptStatus.Keyword, k.GlobalName, ObjectId.Null, Point3d.Origin);
                Console.WriteLine("Select object: nothing found");
            }
        }
        private IEnumerable<Entity> ModelSpace()
        {
            var db = document.Database;
            var ms = (BlockTableRecord)((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            foreach (ObjectId id in ms) if (id.Object is Entity e && !e.IsErased) yield return e;
        }
        private PromptSelectionResult Result(IEnumerable<Entity> found)
        {
            var ids = found.Select(e => e.ObjectId).ToArray();
            if (ids.Length == 0) return new PromptSelectionResult(PromptStatus.Error, null);
            lastSelection = ids;
            return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids));
        }
        /// <summary>A selection: entity handles (hex) on one line, or "all".</summary>
        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions(), null);
        public PromptSelectionResult GetSelection(SelectionFilter filter) => GetSelection(new PromptSelectionOptions(), filter);
        public PromptSelectionResult GetSelection(PromptSelectionOptions o) => GetSelection(o, null);
        public PromptSelectionResult GetSelection(PromptSelectionOptions o, SelectionFilter filter)
        {
            var s = Ask(o.MessageForAdding);
            if (s == null) return new PromptSelectionResult(PromptStatus.Cancel, null);
            if (s.Trim().Length == 0) return new PromptSelectionResult(PromptStatus.Error, null);
            var found = Named(s);
            if (filter != null) found = found.Where(filter.Matches);
            if (o.SingleOnly) found = found.Take(1);
            return Result(found.ToList());
        }
        /// <summary>The entities that a selection's input names: handles (hex), or "all".</summary>
        private IEnumerable<Entity> Named(string s)
        {
            if (string.Equals(s.Trim(), "all", StringComparison.OrdinalIgnoreCase)) return ModelSpace();
            var list = new List<Entity>();
            foreach (var h in s.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (TryHandle(document.Database, h, out var id) && id.Object is Entity e) list.Add(e);
            return list;
        }
        public PromptSelectionResult SelectAll() => Result(ModelSpace().ToList());
        /// <summary>
        /// This stub looks only at model space entities, while AutoCAD's SelectAll also takes
        /// entities on paper space layouts.
        /// </summary>
        public PromptSelectionResult SelectAll(SelectionFilter filter) => Result(ModelSpace().Where(e => filter == null || filter.Matches(e)).ToList());
        /// <summary>The objects picked at the empty command prompt (the console's "pick" line); Error when none.</summary>
        public PromptSelectionResult SelectImplied() => implied.Length == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(implied));
        /// <summary>Picks the objects that the input names (as a selection prompt takes them) as a click at the command prompt does, and tells the document.</summary>
        public void SetImpliedSelection(string objects)
        {
            implied = Named(objects).Select(e => e.ObjectId).ToArray();
            document.OnImpliedSelectionChanged();
        }
        /// <summary>
        /// Object snap without a screen: of the points that the named modes give on the model space
        /// entities ("_end", "_mid", "_cen", "_nea", "_int", comma separated), the one nearest to
        /// the input point; the input point itself when there is none.
        /// </summary>
        public Point3d Snap(string snapMode, Point3d input)
        {
            var modes = (snapMode ?? "").ToLowerInvariant().Split(',').Select(m => m.Trim().TrimStart('_')).ToList();
            bool Has(string m) => modes.Any(x => x.Length >= 3 && m.StartsWith(x.Substring(0, 3)));
            var curves = ModelSpace().SelectMany(e => e.GeCurves(false)).ToList();
            var candidates = new List<Point3d>();
            foreach (var c in curves)
            {
                var iv = c.GetInterval();
                bool bounded = !double.IsInfinity(iv.LowerBound) && !double.IsInfinity(iv.UpperBound);
                if (Has("endpoint") && bounded) { candidates.Add(c.StartPoint); candidates.Add(c.EndPoint); }
                if (Has("midpoint") && bounded) candidates.Add(c.EvaluatePoint(c.GetParameterAtLength(iv.LowerBound, c.GetLength(iv.LowerBound, iv.UpperBound) / 2, true, 1e-9)));
                if (Has("center") && c is CircularArc3d a) candidates.Add(a.Center);
                if (Has("nearest")) candidates.Add(c.GetClosestPointTo(input).Point);
            }
            if (Has("intersection"))
                for (int i = 0; i < curves.Count; i++)
                    for (int j = i + 1; j < curves.Count; j++)
                    {
                        var x = new CurveCurveIntersector3d(curves[i], curves[j], Vector3d.ZAxis);
                        for (int k = 0; k < x.NumberOfIntersectionPoints; k++) candidates.Add(x.GetIntersectionPoint(k));
                    }
            return candidates.Count == 0 ? input : candidates.OrderBy(p => p.DistanceTo(input)).First();
        }

        public static string DxfNameOf(Entity e) => e == null ? "" : DxfName(e);
        internal static string DxfName(Entity e)
        {
            switch (e)
            {
                case DBText _: return "TEXT";
                case MText _: return "MTEXT";
                case Line _: return "LINE";
                case Polyline _: return "LWPOLYLINE";
                case Polyline3d _: return "POLYLINE";
                case PolygonMesh _: return "POLYLINE";
                case Circle _: return "CIRCLE";
                case Arc _: return "ARC";
                case Ellipse _: return "ELLIPSE";
                case Spline _: return "SPLINE";
                case Table _: return "ACAD_TABLE";
                case BlockReference _: return "INSERT";
                case Hatch _: return "HATCH";
                case Dimension _: return "DIMENSION";
                case Leader _: return "LEADER";
                case MLeader _: return "MULTILEADER";
                case Region _: return "REGION";
                case Solid3d _: return "3DSOLID";
                case Solid _: return "SOLID";
                case DBPoint _: return "POINT";
                case Xline _: return "XLINE";
                case Ray _: return "RAY";
                default: return e.GetType().Name.ToUpperInvariant();
            }
        }

        public ViewTableRecord GetCurrentView() => (ViewTableRecord)CurrentView.Clone();
        public void SetCurrentView(ViewTableRecord view) => CurrentView = (ViewTableRecord)view.Clone();
        /// <summary>
        /// The body is empty in this stub; in AutoCAD this call refreshes the drawing display.
        /// </summary>
        public void UpdateScreen() { }
        /// <summary>
        /// Joins the arguments into one space-separated string, passes it to Document.Runner when
        /// that is set, and always returns 0. AutoCAD instead runs the command through its own
        /// command processor.
        /// </summary>
        public int Command(params object[] args) { Document.Runner?.Invoke(string.Join(" ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)))); return 0; }
        public System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form f) => f.ShowDialog();
    }
}
