/*
 * Keeps named parameter values in a one-table DataTable keyed by name. It binds the Text property
 * of bindable controls under a parent container to one-row views of that table, and round-trips
 * the table through JSON text. Generate creates a Form for the active AutoCAD document and key,
 * loads saved text through LoadFunction, then calls Initialize, which runs OnLoad callbacks, binds
 * controls and runs OnRun callbacks. Save runs OnSave callbacks, serializes rows that hold a
 * value, and hands the text to SaveFunction. By default both functions use a file named by
 * FileName in the application base directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using NorreLia.Data;
using System.IO;
using System.Reflection;
using NorreLia.IO;
using NorreLia.Utility;
using System.Data.Common;
using System.Collections;

namespace NorreLia.UserInterface
{
    public class Parameters
    {
        private readonly IContainerControl parent;
        private DataTable data;
        private Categories categories;
        private string fileName = "TempSaze.Params";

        internal Parameters(IContainerControl parent)
        {
            this.parent = parent;
            SaveFunction = SaveContent;
            LoadFunction = LoadContent;
        }

        /// <summary>
        /// Created on first access, so every member that goes through Data sees a table with the
        /// Names key in place.
        /// </summary>
        public DataTable Data { get => data ?? (data = PrepareData()); }

        DataTable PrepareData()
        {
            var table = new DataTable("params");
            // Names is unique and the primary key, which lets Rows.Find and Rows.Contains look up
            // by name and makes adding a second row with the same name throw.
            var column = (DataColumn)table.Columns.Add("Names", typeof(string));
            table.Columns.Add("Value", typeof(object));
            column.Unique = true;
            table.PrimaryKey = new DataColumn[] { column };
            return table;
        }

        public Categories Categories { get => categories == null ? categories = new Categories(this) : categories; }

        Dictionary<string, object> ToDictionaryX()
        {
            var dictionary = new Dictionary<string, object>();
            // Rows whose Value is DBNull are skipped, so names added without a value never reach
            // ToDictionary or the JSON text.
            Data.AsEnumerable().Where(row => row["Value"] != DBNull.Value).ToList().ForEach(row => dictionary[row.Get<string>("Names")] = row["Value"]);
            return dictionary;
        }

        void FromDictionary(Dictionary<string, object> value)
        {
            if (value != null)
            {
                var icontrols = GetBindableControls(parent);
                foreach (var i in value)
                {
                    var d = i.Value;
                    // A deserialized ArrayList is wrapped in Values so GetList and GetArray can
                    // read it back.
                    if (d is ArrayList a) d = new Values(a.Cast<object>().ToArray());
                    var values = new[] { i.Key, d };
                    // A name already present has its whole row replaced through ItemArray; other
                    // rows are kept, so loading merges rather than clears.
                    if (!Data.Rows.Contains(i.Key)) Data.Rows.Add(values);
                    else FindRow(i.Key).ItemArray = values;
                }
            }
        }

        public object this[string name]
        {
            get
            {
                // Both a missing name and a stored DBNull come back as null.
                var row = FindRow(name);
                if (row == null) return null;
                if (row["Value"] == DBNull.Value) return null;
                return row["Value"];
            }
            set
            {
                // SetRow adds the row with the value if the name is new; the next line then writes
                // the value for rows that already existed.
                var row = SetRow(name, value);
                row["Value"] = value;
            }
        }

        public T Get<T>(string name)
        {
            object value = this[name];
            return value.Get<T>();
        }

        public void SetIfNull(string name, object value)
        {
            // The loop runs at most once, so it acts as an if: the value is written only when the
            // name is missing or holds no value.
            while (this[name] == null)
            {
                this[name] = value;
                break;
            }
        }

        DataRow FindRow(string a)
        {
            var row = (DataRow)Data.Rows.Find(a);
            return row;
        }

        static IControl[] GetBindableControls(IContainerControl container)
        {
            return container.GetIControls().Where(c => c.Bind).ToArray();
        }

        void BindParent()
        {
            Bind(parent);
        }

        public void Bind(IContainerControl parent)
        {
            var controls = GetBindableControls(parent);
            for (int i = 0; i < controls.Length; i++)
            {
                var control = controls[i];
                BindControl(control);
            }
        }

        void BindControl(IControl icontrol)
        {
            var control = icontrol.To<Control>();
            var handle = control.GetHandle();
            Bind(icontrol, handle);
        }

        public void Bind(IControl icontrol, string handle)
        {
            var control = icontrol.To<Control>();
            // Read before SetRow so a value already stored wins over the control's default; SetRow
            // adds the default only when no row exists.
            object binding = this[handle];
            object defaultValue = icontrol.Default;
            SetRow(handle, defaultValue);
            // Single quotes are doubled to escape them inside the RowFilter string literal, e.g.
            // O'Neil becomes 'O''Neil'.
            var filterValue = (handle ?? string.Empty).Replace("'", "''");
            // The view holds just the row for this name, so the binding reads and writes that
            // row's Value.
            var view = new DataView(Data, $"Names = '{filterValue}'", "Value", DataViewRowState.CurrentRows);
            var binded = control.DataBindings["Text"] != null;
            // An earlier Text binding is removed first, because Windows Forms refuses a second
            // binding on the same property.
            if (binded)
            {
                var existing = control.DataBindings.OfType<Binding>().SingleOrDefault(p => p.PropertyName == "Text");
                if (existing != null) control.DataBindings.Remove(existing);
            }
            // OnPropertyChanged pushes each edit back into the table at once, not only on
            // validation.
            control.DataBindings.Add("Text", view, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
            SetValue(control, binding ?? defaultValue);
        }

        void SetValue(Control a, object b)
        {
            var icontrol = a as IControl;
            if (icontrol == null) return;
            if (b == null || b == DBNull.Value) return;
            // Text is set only while the control reports itself empty, so text it already shows is
            // not overwritten.
            if (!icontrol.IsEmpty()) return;
            a.GetType().GetProperty("Text").SetValue(a, b, null);
        }

        public void Add(string handle, object value)
        {
            SetRow(handle, value);
        }

        public void Add(string handle)
        {
            // The null becomes DBNull in the row, so the name exists but is left out of
            // ToDictionary and Serialize.
            SetRow(handle, null);
        }

        public void Delete(string handle)
        {
            var row = FindRow(handle);
            // The loop only guards the missing case; deleting an unknown name does nothing.
            while (true)
            {
                if (row == null) return;
                break;
            }
            Data.Rows.Remove(row);
        }

        internal DataRow SetRow(string a, object b)
        {
            // An existing row is returned unchanged and b is ignored; only a new row receives b.
            var row = FindRow(a);
            while (true)
            {
                if (row != null) break;
                row = (DataRow)Data.Rows.Add(new[] { a, b });
                break;
            }
            return row;
        }

        void CallOnSave()
        {
            foreach (var control in parent.GetIControls().OfType<ICustomDataControl>()) control.OnSave(this);
        }

        void CallOnLoad()
        {
            foreach (var control in parent.GetIControls().OfType<ICustomDataControl>()) control.OnLoad(this);
        }

        void CallOnRun()
        {
            foreach (var control in parent.GetIControls().OfType<ICustomDataControl>()) control.OnRun(this);
        }

        public string FileName { get => fileName; set => fileName = value; }

        string NameFile()
        {
            var path = AppDomain.CurrentDomain.BaseDirectory;
            return Path.Combine(path, FileName);
        }

        string LoadContent()
        {
            var content = string.Empty;
            // The loop runs at most once; with no file the content is an empty string.
            while (NorreLia.IO.File.Exists(NameFile())) { content = NorreLia.IO.File.Read(NameFile()); break; }
            return content;
        }

        void SaveContent(string value)
        {
            NorreLia.IO.File.Write(NameFile(), value);
        }

        public LoadFunction LoadFunction { get; set; }
        public SaveFunction SaveFunction { get; set; }

        public void Save()
        {
            // OnSave runs first so custom controls can write their values into the table before it
            // is serialized.
            CallOnSave();
            var content = Serialize();
            SaveFunction(content);
        }

        internal void Initialize()
        {
            // OnLoad runs before binding so values set by custom controls are what the bound
            // controls display; OnRun runs once bindings exist.
            CallOnLoad();
            BindParent();
            CallOnRun();
        }

        internal void LoadFromFile()
        {
            var ser = LoadFunction();
            // Names found in the loaded text are added or overwritten; rows not in the text stay
            // as they are.
            FromDictionary(NorreLia.Data.JSON.JSONSerializer.Deserialize<Dictionary<string, object>>(ser));
            foreach (var key in ToDictionaryX())
            {
                SetRow(key.Key, key.Value);
            }
        }

        public string Serialize()
        {
            string result = NorreLia.Data.JSON.JSONSerializer.Serialize(ToDictionaryX());
            return result;
        }

        public static Parameters Generate(string autocadDictionaryKey)
        {
            Form form = new Form
            {
                Document = NorreLia.Application.AutoCAD.Document,
                DictionaryKey = autocadDictionaryKey
            };
            Parameters parameters = form.Parameters;
            // Loading comes before Initialize so Bind finds the stored values and shows them
            // instead of control defaults.
            parameters.LoadFromFile();
            parameters.Initialize();
            return parameters;
        }

        public Dictionary<string, object> ToDictionary()
        {
            return ToDictionaryX();
        }

        public object[] ToObjectArray()
        {
            var a = ToDictionary();
            var list = new List<object>();
            foreach (var b in a)
            {
                // Each entry becomes a two-element array of name and value, e.g. { "Width", 10 }.
                list.Add(new[] { b.Key, b.Value });
            }
            return list.ToArray();
        }

        public List<T> GetList<T>(string key)
        {
            var values = Get<Values>(key);
            // A missing key or a key with no value gives an empty list rather than null.
            return values == null ? new List<T>() : values.ToList<T>();
        }

        public T[] GetArray<T>(string key)
        {
            return GetList<T>(key).ToArray();
        }
    }
}
