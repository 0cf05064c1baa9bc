/*
 * Builds an editable table of the slab strips that belong to one group and writes the user's edits
 * back to the drawing objects' XData. FondProject selects polylines by XData and wraps each in a
 * FondStrip. It caches one row per strip in StripsTable, marks the rows unchanged, and later saves
 * only the rows that were added or modified. FondStrip reads its values straight from the object's
 * XData each time. Where a key is absent, it falls back to the project's Parameters. Bar distances
 * are stored in XData at one hundredth of the value shown in the table and scaled back by 100 when
 * read.
 */
using NorreLia.Application;
using NorreLia.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Owns one strip group. GetStripsTable must be called before PutStripsTables, because saving
    /// only works on the cached table.
    /// </summary>
    public class FondProject
    {
        /// <summary>
        /// Default values that FondStrip uses for any reinforcement key missing from an object's
        /// XData.
        /// </summary>
        internal Parameters Parameters;
        string _groupName = "";
        List<FondStrip> _fondStrips = new List<FondStrip>();

        /// <summary>
        /// Cached table shared by the get and put methods; null means it has not been built yet.
        /// </summary>
        DataTable StripsTable;
        public bool UniformReinforced = true;

        public FondProject(string groupName, Parameters parameters)
        {
            this.Parameters = parameters;
            _groupName = groupName;
        }
        public string GroupName { get => _groupName; }

        /// <summary>
        /// Selects every object matching the group's XData filter and pairs each object's handle
        /// with its strip ID. If the selection does not return OK, the result is an empty array.
        /// </summary>
        private FondStrip[] GetStrips()
        {
            List<FondStrip> ResultStrips = new List<FondStrip>();
            // The filter names the strip-ID and group application names and wraps the custom strip
            // ID in a not block, which in AutoCAD selection filters excludes objects carrying it.
            SelectionFilter TypedValues = SelectionFilter.ByXData(new[] { "QUARELIX_SLAB_STRIP_ID_*", "QUARELIX_SLAB_GROUP_" + _groupName, "<not", "QUARELIX_SLAB_STRIP_ID_CUSTOM", "not>" });
            PromptSelectionResult ssedResult = AutoCAD.Editor.SelectAll(TypedValues);
            if (ssedResult.Status == PromptStatus.OK)
            {
                DBObject[] Objects = ssedResult.GetDBObjects().ToArray();
                foreach (DBObject obj in Objects)
                {
                    Dictionary<string, object[]> dict = obj.XData.ToDictionary();
                    // Takes the value of the first XData key containing "_SLAB_STRIP_ID_",
                    // ignoring case; an object with no such key keeps an empty ID.
                    string stripID = "";
                    foreach (string key in dict.Keys)
                    {
                        int index = key.IndexOf("_SLAB_STRIP_ID_", StringComparison.CurrentCultureIgnoreCase);
                        if (index >= 0)
                        {
                            stripID = obj.XData[key].ToString();
                            break;
                        }
                    }
                    ResultStrips.Add(new FondStrip(stripID, obj.Handle, this));
                }
            }

            return ResultStrips.ToArray();
        }

        /// <summary>
        /// Discards the cached table so the next build re-reads every strip from the drawing.
        /// </summary>
        public DataTable GetStripsTable(bool ReGenerateTable)
        {
            StripsTable = null;
            return GetStripsTable();
        }

        /// <summary>
        /// Builds the table only on first use and returns the same instance afterwards, so edits
        /// made through a grid stay in the cache until they are saved or the table is regenerated.
        /// </summary>
        public DataTable GetStripsTable()
        {
            if (StripsTable == null)
            {
                StripsTable = new DataTable();
                StripsTable.Columns.Add("StripID", typeof(string));
                StripsTable.Columns.Add("Layer", typeof(string));
                StripsTable.Columns.Add("Type", typeof(string));

                StripsTable.Columns.Add("MainTop", typeof(string));
                StripsTable.Columns.Add("DistTop", typeof(double));
                StripsTable.Columns.Add("AddTop", typeof(string));
                StripsTable.Columns.Add("MainBot", typeof(string));
                StripsTable.Columns.Add("DistBot", typeof(double));
                StripsTable.Columns.Add("AddBot", typeof(string));

                StripsTable.Columns.Add("useLateral", typeof(bool));
                StripsTable.Columns.Add("LateralSize", typeof(string));
                StripsTable.Columns.Add("LateralDist", typeof(double));

                // The handle column links each row to its polyline, and PutStripsTables uses it to
                // find the object to edit.
                StripsTable.Columns.Add("handle", typeof(Handle));

                FondStrip[] strips = GetStrips();
                foreach (FondStrip strip in strips)
                {
                    StripsTable.Rows.Add(
                        strip.ID,
                        strip.Layer,
                        strip.Type,
                        strip.TopReinf.MainBarSize,
                        strip.TopReinf.MainBarDistance,
                        strip.TopReinf.AddBarSize,
                        strip.BotReinf.MainBarSize,
                        strip.BotReinf.MainBarDistance,
                        strip.BotReinf.AddBarSize,
                        strip.Lateral.UseLateral,
                        strip.Lateral.BarSize,
                        strip.Lateral.Distance,
                        strip.Handle
                        );
                }
                // Marks every loaded row as Unchanged, so GetChanges later returns only rows the
                // user actually edited or added.
                StripsTable.AcceptChanges();
            }
            return StripsTable;
        }

        /// <summary>
        /// Returns false when no table has been built. Otherwise it writes the edited rows and
        /// returns true, even when there was nothing to save.
        /// </summary>
        public bool PutStripsTables()
        {
            if (StripsTable != null)
            {
                // Unchanged and deleted rows are skipped, so deleting a row never touches the
                // drawing.
                DataTable changes = StripsTable.GetChanges(DataRowState.Added | DataRowState.Modified);
                if (changes != null)
                {
                    var changedRows = changes.Rows;
                    for (int i = 0; i < changedRows.Count; i++)
                    {
                        // The lookup finds the "handle" column because DataTable column names are
                        // matched without regard to case when the match is unambiguous.
                        Handle handle = changedRows[i]["Handle"] as Handle;
                        Polyline target = handle.DBObject as Polyline;
                        target.Edit(p => putStripXdata(p, changedRows[i]));
                    }
                    // Resets the row states after saving, so a second call with no new edits
                    // writes nothing.
                    StripsTable.AcceptChanges();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes all reinforcement fields of one row, not only the changed cells, into the
        /// polyline's XData.
        /// </summary>
        private void putStripXdata(Polyline pline, DataRow changedRow)
        {
            pline.XData["QUARELIX_SLAB_STRIP_MAINBARSIZE_TOP"] = changedRow["MainTop"];
            pline.XData["QUARELIX_SLAB_STRIP_ADDBARSIZE_TOP"] = changedRow["AddTop"];
            // Distances are stored divided by 100. For example, a table value of 15 is stored as
            // 0.15, and FondStrip multiplies it back to 15.
            pline.XData["QUARELIX_SLAB_STRIP_MAINBAR_DISTANCE_TOP"] = changedRow["DistTop"].ToDouble() / 100;

            pline.XData["QUARELIX_SLAB_STRIP_MAINBARSIZE_BOT"] = changedRow["MainBot"];
            pline.XData["QUARELIX_SLAB_STRIP_ADDBARSIZE_BOT"] = changedRow["Addbot"];
            pline.XData["QUARELIX_SLAB_STRIP_MAINBAR_DISTANCE_BOT"] = changedRow["DistBot"].ToDouble() / 100;

            pline.XData["QUARELIX_SLAB_STRIP_LATERAL_BARSIZE"] = changedRow["LateralSize"];
            pline.XData["QUARELIX_SLAB_STRIP_LATERAL_DISTANCE"] = changedRow["LateralDist"].ToDouble() / 100;
            // The lateral flag is stored as the string "1" or "0", matching the comparison in
            // FondStrip.Lateral.
            if (changedRow["useLateral"].ToBoolean())
                pline.XData["QUARELIX_SLAB_STRIP_USE_LATERAL"] = "1";
            else
                pline.XData["QUARELIX_SLAB_STRIP_USE_LATERAL"] = "0";
        }


    }

    /// <summary>
    /// A live view of one strip object. Every property except ID and Handle reads the object's
    /// XData again on each access rather than caching it.
    /// </summary>
    internal class FondStrip
    {
        string _stripId;
        Handle _handle;

        FondProject _Parent;

        public FondStrip(string stripId, Handle handle,FondProject parent)
        {
            _stripId = stripId;
            _handle = handle;
            _Parent = parent;
        }

        public string ID { get => _stripId; }

        public Handle Handle { get => _handle; }

        /// <summary>
        /// Layer and Type have no parameter fallback; they call ToString on the XData value
        /// directly.
        /// </summary>
        public string Layer { get => _handle.DBObject.XData["QUARELIX_SLAB_STRIP_LAYER"].ToString(); }

        public string Type { get => _handle.DBObject.XData["QUARELIX_SLAB_STRIP_DESIGNTYPE"].ToString(); }

        /// <summary>
        /// Builds a new StripReinforcement on each access, so setting properties on the returned
        /// object does not change the drawing.
        /// </summary>
        public StripReinforcement TopReinf
        {
            get
            {
                string topMainBarSize;
                // Each field falls back separately: one key missing from XData uses its default
                // while the other keys still come from the object.
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_MAINBARSIZE_TOP"] == null)
                    topMainBarSize = _Parent.Parameters["QuarelixFondMainBarSizeTop"].ToString();
                else
                    topMainBarSize = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_MAINBARSIZE_TOP"].ToString();
                string topAddBarSize;
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_ADDBARSIZE_TOP"] == null)
                    topAddBarSize = _Parent.Parameters["QuarelixFondAddBarSizeTop"].ToString();
                else
                    topAddBarSize = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_ADDBARSIZE_TOP"].ToString();
                double topMainBarDist;
                // Only the XData value is multiplied by 100; the parameter default is taken as
                // already in table units. A stored 0.2 becomes 20.
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_MAINBAR_DISTANCE_TOP"] == null)
                    topMainBarDist = _Parent.Parameters["QuarelixFondMainBarDistTop"].ToDouble();
                else
                    topMainBarDist = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_MAINBAR_DISTANCE_TOP"].ToDouble() * 100;

                return new StripReinforcement(topMainBarSize, topMainBarDist, topAddBarSize);
            }
        }

        /// <summary>
        /// Same lookup and scaling as TopReinf, using the bottom keys and bottom defaults.
        /// </summary>
        public StripReinforcement BotReinf
        {
            get
            {
                string botMainBarSize;
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_MAINBARSIZE_BOT"] == null)
                    botMainBarSize = _Parent.Parameters["QuarelixFondMainBarSizeBot"].ToString();
                else
                    botMainBarSize = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_MAINBARSIZE_BOT"].ToString();
                string botAddBarSize;
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_ADDBARSIZE_BOT"] == null)
                    botAddBarSize = _Parent.Parameters["QuarelixFondAddBarSizeBot"].ToString();
                else
                    botAddBarSize = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_ADDBARSIZE_BOT"].ToString();
                double botMainBarDist;
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_MAINBAR_DISTANCE_BOT"] == null)
                    botMainBarDist = _Parent.Parameters["QuarelixFondMainBarDistBot"].ToDouble();
                else
                    botMainBarDist = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_MAINBAR_DISTANCE_BOT"].ToDouble() * 100;

                return new StripReinforcement(botMainBarSize, botMainBarDist, botAddBarSize);
            }
        }

        /// <summary>
        /// Lateral bar size, distance and on/off flag, each taken from XData or the matching
        /// parameter.
        /// </summary>
        public StripLateralReinf Lateral
        {
            get
            {
                string lteralBarSize;
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_LATERAL_BARSIZE"] == null)
                    lteralBarSize = _Parent.Parameters["QuarelixFondLateralBarSize"].ToString();
                else
                    lteralBarSize = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_LATERAL_BARSIZE"].ToString();
                double lteralBarDist;
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_LATERAL_DISTANCE"] == null)
                    lteralBarDist = _Parent.Parameters["QuarelixFondLateralDist"].ToDouble();
                else
                    lteralBarDist = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_LATERAL_DISTANCE"].ToDouble() * 100;
                bool userLateral;
                // A stored flag counts as true only when its text is exactly "1"; any other stored
                // value reads as false.
                if (_handle.DBObject.XData["QUARELIX_SLAB_STRIP_USE_LATERAL"] == null)
                    userLateral = _Parent.Parameters["UseLateral"].ToBoolean();
                else
                    userLateral = _handle.DBObject.XData["QUARELIX_SLAB_STRIP_USE_LATERAL"].ToString() == "1" ? true : false;
                return new StripLateralReinf(lteralBarSize, lteralBarDist, userLateral);
            }
        }
    }

    /// <summary>
    /// Plain holder for one layer of main bars: main bar size, distance in table units and
    /// additional bar size.
    /// </summary>
    public class StripReinforcement
    {
        string _mainBarSize;
        string _addBarSize;
        double _distance;

        public StripReinforcement(string mainBarSize, double distance, string addBarSize)
        {
            _mainBarSize = mainBarSize;
            _distance = distance;
            _addBarSize = addBarSize;

        }

        public string MainBarSize { get => _mainBarSize; set => _mainBarSize = value; }

        public string AddBarSize { get => _addBarSize; set => _addBarSize = value; }

        public double MainBarDistance { get => _distance; set => _distance = value; }
    }

    /// <summary>
    /// Plain holder for lateral bars; its distance uses the same table units as StripReinforcement.
    /// </summary>
    public class StripLateralReinf
    {
        bool _useLateral;
        string _barSize;
        double _distance;


        public StripLateralReinf(string barSize, double distance, bool useLateral)
        {
            _barSize = barSize;
            _distance = distance;
            _useLateral = useLateral;
        }

        public string BarSize { get => _barSize; set => _barSize = value; }

        public double Distance { get => _distance; set => _distance = value; }

        public bool UseLateral { get => _useLateral; set => _useLateral = value; }
    }

}
