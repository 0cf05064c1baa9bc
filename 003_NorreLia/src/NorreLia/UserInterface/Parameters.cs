/*
 * Holds named parameter values for a form in a DataTable with one row per unique Handle string and
 * an Amount column that can hold any object. Read takes text from LoadFunction, deserializes it
 * into a dictionary and merges it into the rows. Load then lets custom data controls react, binds
 * each bindable control to its row, and runs them. Save lets custom controls write their state,
 * serializes every row with a non-null Amount, and passes the text to SaveFunction, which by
 * default writes a file in the application base directory. Categories groups handles as
 * "category_name", and Values stores list-valued parameters.
 */
using NorreLia.Application;
using NorreLia.Data;
using NorreLia.Data.JSON;
using NorreLia.IO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class Parameters
    {
        /// <summary>
        /// Name of the control property that gets data-bound to Amount and that setValue also
        /// assigns through reflection.
        /// </summary>
        internal const string BindingProperty = "BindingProperty";
        internal const string ValueProperty = "Value";
        internal const string Name = "Parameters";
        internal const string Handle = "Handle";
        internal const string Amount = "Amount";
        readonly IContainerControl Parent;
        private DataTable _Data;
        private Categories _Categories;
        private string _FileName = "data.txt";
        internal Parameters(IContainerControl parent)
        {
            Parent = parent;
            SaveFunction = DefaultSave;
            LoadFunction = DefaultLoad;
        }
        public DataTable Data
        {
            get
            {
                
                // The table is built on first access. Handle is the primary key, so Rows.Find and
                // Rows.Contains look rows up by handle, and adding a duplicate handle is rejected
                // by the table.
                if (_Data == null)
                {
                    _Data = new DataTable(Name);
                    var handleColumn = _Data.Columns.Add(Handle, typeof(string));
                    handleColumn.Unique = true;
                    _Data.PrimaryKey = new[] { handleColumn };
                    _Data.Columns.Add(Amount, typeof(object));
                }
                return _Data;
            }
        }
        public Categories Categories
        {
            get
            {
                if (_Categories == null)
                {
                    _Categories = new Categories(this);
                }
                return _Categories;
            }
        }
        /// <summary>
        /// Each read builds a new snapshot, and rows whose Amount is DBNull are left out of it, so
        /// these handles are not serialized. A write merges entries into the table: it overwrites
        /// rows that already exist and adds missing ones, keeps rows that are not in the
        /// dictionary, and ignores null.
        /// </summary>
        private Dictionary<string, object> Disctionary
        {
            get
            {
                var dictionary = new Dictionary<string, object>();
                Data.AsEnumerable().Where(row => row[Amount] != DBNull.Value).ToList().ForEach(row => dictionary[row.Get<string>(Handle)] = row[Amount]);

                return dictionary;
            }
            set
            {
                if(value != null)
                {
                    var icontrols = getIControlsForBind(Parent);
                    foreach (var item in value)
                    {
                        var amount = item.Value;
                        // ArrayList entries are converted to Values, so GetList and GetArray can
                        // read them later.
                        if (amount is ArrayList list)
                        {
                            amount = new Values(list.Cast<object>().ToArray());
                        }
                        var row = new[] { item.Key, amount };
                        if (!Data.Rows.Contains(item.Key))
                            Data.Rows.Add(row);
                        else
                            find(item.Key).ItemArray = row;
                    }

                }
            }
        }
        public object this[string name]
        {
            get
            {
                var row = find(name);
                // A missing handle and a DBNull Amount both give null.
                return row == null ? null : row[Amount] == DBNull.Value ? null : row[Amount];
            }
            set
            {
                // A missing row is created with the value first. The assignment that follows is
                // what overwrites a row that already exists.
                var row = addBindableRow(name, value);
                row[Amount] = value;
            }
        }
        public T Get<T>(string name)
        {
            var value = this[name];

            return value.Get<T>();
        }
        /// <summary>
        /// An absent handle and a stored DBNull are both treated as unset.
        /// </summary>
        public void SetIfNull(string name, object value)
        {
            if (this[name] == null)
            {
                this[name] = value;
            }

        }
        private DataRow find(string handle)
        {
            return Data.Rows.Find(handle);
        }
        static IControl[] getIControlsForBind(IContainerControl parent)
        {
            var icontrols = parent.GetIControls().Where(c => c.Bind);
            return icontrols.ToArray();
        }
        private void Bind()
        {
            Bind(Parent);
        }
        public void Bind(IContainerControl parent)
        {
            var icontrols = getIControlsForBind(parent);

            foreach (var icontrol in icontrols)
            {
                Bind(icontrol);
            }
        }
        /// <summary>
        /// The stored value is read before the default row is added, so a saved value takes
        /// precedence over the default. For example, stored null and default 5 give 5. The default
        /// is only written when the handle has no row.
        /// </summary>
        public void Bind(IControl icontrol, string handle)
        {
            var control = icontrol.To<Control>();
            var value = this[handle];
            var def = icontrol.Default;
            addBindableRow(handle, def);
            // The one-row view filters on the handle, with single quotes doubled for the RowFilter
            // syntax. For example, O'Brien becomes Handle='O''Brien'.
            var view = new DataView(Data, $"{Handle}='{handle?.Replace("'", "''")}'", Amount, DataViewRowState.CurrentRows);
            // Any earlier binding on BindingProperty is removed first, because the same property
            // cannot be bound twice. This lets Bind be called again for the same control.
            if(control.DataBindings[BindingProperty] != null)
            {
                var existbinding = control.DataBindings.OfType<Binding>().SingleOrDefault(p => p.PropertyName == BindingProperty);
                if (existbinding != null) control.DataBindings.Remove(existbinding);
            }
            // OnPropertyChanged pushes each edit in the control into the row right away, so Save
            // picks it up without any extra step.
            control.DataBindings.Add(BindingProperty, view, Amount, true, DataSourceUpdateMode.OnPropertyChanged);

            var amount = value == null ? def : value;
            setValue(control, amount);

        }
        private void Bind(IControl icontrol)
        {
            var control = icontrol.To<Control>();
            // The handle comes from the control itself through GetHandle.
            string handle = control.GetHandle();
            Bind(icontrol, handle);
        }
        public void Add(string handle, object value)
        {
            addBindableRow(handle, value);
        }
        public void Add(string handle)
        {
            addBindableRow(handle, null);
        }
        public void Delete(string handle)
        {
            var row = find(handle);
            if (row != null)
                Data.Rows.Remove(row);
        }
        internal DataRow addBindableRow(string handle, object value)
        {
            var row = find(handle);
            if (row == null) row = Data.Rows.Add(handle, value);
            return row;
        }
        /// <summary>
        /// Only IControl controls are touched. The value is only pushed when it is non-null, not
        /// DBNull, and the control reports itself empty, so content already in the control is kept.
        /// </summary>
        private void setValue(Control control, object dataValue)
        {
            string handle = control.GetHandle();
            var icontrol = control as IControl;
            if (icontrol != null)
            {

                if (dataValue != null && dataValue != DBNull.Value && icontrol.IsEmpty())
                    control.GetType().GetProperty(BindingProperty).SetValue(control, dataValue, null);
            }


        }
        /// <summary>
        /// Lets each custom data control write its own values into this instance before Save
        /// serializes it.
        /// </summary>
        private void ICustomDataControlSave()
        {

            var icdc = this.Parent.GetIControls().OfType<ICustomDataControl>();
            foreach (var i in icdc)
            {
                i.OnSave(this);
            }
        }
        private void ICustomDataControlLoad()
        {
            var icdc = this.Parent.GetIControls().OfType<ICustomDataControl>();
            foreach (var i in icdc)
            {
                i.OnLoad(this);
            }
        }
        private void ICustomDataControlRun()
        {
            var icdc = this.Parent.GetIControls().OfType<ICustomDataControl>();
            foreach (var i in icdc)
            {
                i.OnRun(this);
            }
        }
        public string FileName
        {
            get => _FileName;
            set => _FileName = value;
        }
        /// <summary>
        /// FileName is combined with the AppDomain base directory, so "data.txt" resolves next to
        /// the application. A rooted FileName is returned unchanged by Path.Combine.
        /// </summary>
        private string FileFullPath
        {
            get
            {
                var path = System.AppDomain.CurrentDomain.BaseDirectory;
                return System.IO.Path.Combine(path, FileName);
            }
        }
        /// <summary>
        /// When the file is missing, this returns an empty string rather than throwing.
        /// </summary>
        private string DefaultLoad()
        {
            string content = string.Empty;
            if (File.Exists(FileFullPath)) content = File.Read(FileFullPath);
            return content;
        }
        private void DefaultSave(string result)
        {
            File.Write(FileFullPath, result);
        }
        /// <summary>
        /// Both delegates can be replaced to store the serialized text somewhere other than the
        /// default file.
        /// </summary>
        public LoadFunction LoadFunction { get; set; }
        public SaveFunction SaveFunction { get; set; }
        /// <summary>
        /// The custom controls' OnSave runs before serialization, so any values they set are
        /// included in the saved text.
        /// </summary>
        public void Save()
        {
            ICustomDataControlSave();
            string content = Serialize();

            SaveFunction(content);
        }
        /// <summary>
        /// The order is OnLoad hooks, then binding of controls to rows, then OnRun hooks. Read
        /// should happen before this so Bind sees the stored values.
        /// </summary>
        internal void Load()
        {
            ICustomDataControlLoad();

            Bind();

            ICustomDataControlRun();
        }
        /// <summary>
        /// Stored text is merged into the table through the Disctionary setter, so rows already in
        /// the table are overwritten or kept as they are.
        /// </summary>
        internal void Read()
        {
            string content = LoadFunction();
            Disctionary = content.Deserialize<Dictionary<string, object>>();
            foreach (KeyValuePair<string, object> item in this.Disctionary)
            {
                addBindableRow(item.Key, item.Value);
            }
        }
        public string Serialize()
        {
            return Disctionary.Serialize();
        }
        /// <summary>
        /// Creates a Form tied to the active AutoCAD document and the given key, then reads and
        /// loads its Parameters in that order.
        /// </summary>
        public static Parameters Generate(string autocadDictionaryKey)
        {
            var form = new Form();
            form.Document = AutoCAD.Document;
            form.DictionaryKey = autocadDictionaryKey;
            Parameters parms = form.Parameters;

            parms.Read();

            parms.Load();

            return parms;

        }
        public Dictionary<string, object> ToDictionary()
        {
            return Disctionary;
        }
        /// <summary>
        /// Each entry becomes a two-element object array of key and value, for example {"Width",
        /// 10}.
        /// </summary>
        public object[] ToObjectArray()
        {
            var dict = ToDictionary();
            List<object> array = new List<object>();
            foreach (var item in dict)
            {
                array.Add(new[] { item.Key, item.Value });
            }

            return array.ToArray();
        }
        /// <summary>
        /// A missing or null value gives an empty list. A stored value is read as Values, and each
        /// element is converted to T.
        /// </summary>
        public List<T> GetList<T>(string key)
        {
            Values values = Get<Values>(key);
            return values == null ? new List<T>() : values.ToList<T>();
        }
        public T[] GetArray<T>(string key)
        {
            return GetList<T>(key).ToArray();
        }
    }
    /// <summary>
    /// Treats handles of the form "category_name" as grouped entries of the same Parameters table.
    /// </summary>
    public class Categories
    {
        Parameters Source { get; set; }
        internal Categories(Parameters source)
        {
            Source = source;
        }
        public Dictionary<string, object> this[string category]
        {
            get
            {
                Dictionary<string, object> matches = new Dictionary<string, object>();

                // Only the text before the first underscore is compared, so a category that itself
                // contains '_' never matches.
                var rows = Source.Data.AsEnumerable().Where(r => r["Handle"].ToString().Split(categorySeprator).ElementAt(0) == category).ToList();
                foreach (var row in rows)
                {
                    var key = row["Handle"].ToString();

                    var c = key.Split(categorySeprator).ElementAt(0);
                    // The name is everything after the first underscore. For example, "A_B_C"
                    // gives category "A" and name "B_C". A bare handle "A" matches category "A"
                    // but is skipped, because its length is 1, which is not greater than 2.
                    int categoryLength = c.Length + 1;
                    if (key.Length > categoryLength)
                    {
                        var name = key.Substring(categoryLength);
                        if (!name.IsEmpty())
                        {
                            matches[name] = Source.Get<object>(row["Handle"].ToString());
                        }
                    }
                }
                return matches;
            }
        }
        public void Bind(IControl icontrol, string category, string handle)
        {
            Source.Bind(icontrol, $"{category}{categorySeprator}{handle}");
        }
        public T Get<T>(string category, string name)
        {
            return Source.Get<T>($"{category}{categorySeprator}{name}");
        }
        /// <summary>
        /// Returns an empty array when the value is missing or empty. Elements that TryDeserialize
        /// turns into null are dropped.
        /// </summary>
        public T[] GetArray<T>(string category, string name)
        {
            var result = new List<T>();
            var value = Source.Get<Values>($"{category}{categorySeprator}{name}");
            if (value != null && value.Count > 0)
            {
                foreach (var item in value)
                {
                    var y = item.TryDeserialize<T>();
                    if (y != null) result.Add(y);
                }
            }
            return result.ToArray();
        }

        static char categorySeprator => '_';
        /// <summary>
        /// If the handle already exists, its current value is kept. Use Replace to overwrite it.
        /// </summary>
        public void Add(string category, string handle, object value)
        {
            Source.addBindableRow($"{category}{categorySeprator}{handle}", value);
        }
        public void Add(string category, string handle)
        {
            Add(category, handle, null);
        }
        public void Delete(string category, string handle)
        {
            Source.Delete($"{category}{categorySeprator}{handle}");
        }
        /// <summary>
        /// Deletes and then adds the row, so the new value is stored even when the handle already
        /// existed.
        /// </summary>
        public void Replace(string category, string handle, object value)
        {
            Delete(category, handle);
            Add(category, handle, value);
        }
    }
    /// <summary>
    /// Object list used for list-valued parameters. Each element is converted to T on demand
    /// through Get&lt;T&gt;.
    /// </summary>
    public class Values : List<object>
    {
        public Values(params object[] values) : base()
        {
            AddRange(values);
        }
        public Values() : base()
        {

        }
        public List<T> ToList<T>()
        {
            var list = new List<T>();
            this.ForEach(i => list.Add(i.Get<T>()));
            return list;
        }
        public T[] ToArray<T>()
        {
            List<T> list = this.ToList<T>();
            return list.ToArray();
        }
    }
}
