/*
 * Gathers structural objects from the active drawing by their extended-data tags and caches them
 * for later reads. Panels selects floor polylines, Elevations derives sorted distinct heights from
 * them, and Levels reads stored level values. JoistData builds a two-table DataSet of filled-deck
 * joist boundaries and the beam widths linked to each. ConcreteVolumeData groups beams, columns,
 * panels and walls by name. Each cached value is built on first read and not rebuilt, so later
 * drawing edits are not seen through the same Model; the IsLoaded flags report whether a build has
 * happened without starting one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Civil;
using NorreLia.Data;
using NorreLia.Mathematics;
using Extension = NorreLia.Mathematics.Extension;

namespace NorreLia.Application
{
    public class Model
    {
        // ========================================
        // Fields
        // ========================================
        private readonly Document Document;
        /// <summary>
        /// _Elevations and _Levels both hold Elevation values but come from different sources:
        /// panel heights versus stored level data.
        /// </summary>
        private Elevation[] _Elevations; // Level elevation
        private Elevation[] _Levels;
        /// <summary>
        /// Each of these caches starts null, and the getters treat null as the trigger for a build.
        /// </summary>
        private System.Data.DataSet _JoistData;
        private Polyline[] _Panels;
        private Dictionary<string, DBObject[]> _ConcreteVolumeData;
        // ========================================
        // Constructor
        // ========================================
        internal Model(Document document)
        {
            Document = document;
        }
        // ========================================
        // Properies
        // ========================================
        public Elevation[] Elevations
        {
            get
            {
                // Reading Panels here can start the panel selection if it has not run yet.
                if (_Elevations is null)
                {
                    var list = new List<Elevation>();
                    // Grouping by StartPoint.Z keeps one key per distinct height, then sorts
                    // ascending; panels at 3.0, 0.0 and 3.0 give elevations 0.0 and 3.0. Keys use
                    // exact double equality, so 3.0 and 3.0000001 stay separate.
                    double[] elevations = Panels.GroupBy(p => p.StartPoint.Z)
                                                .Select(e => e.Key)
                                                .OrderBy(e => e)
                                                .ToArray();

                    foreach (var item in elevations)
                    {
                        list.Add(new Elevation { Level = item.ToDouble() });
                    }
                    _Elevations = list.ToArray();
                }
                return _Elevations;
            }
        }
        public Elevation[] Levels
        {
            get
            {
                if (_Levels is null)
                {
                    var list = new List<Elevation>();
                    List<Object> zLevelList = AutoCAD.Document.Lisp.GetLData("saze", "zl_list");
                    foreach (Object zlevel in zLevelList)
                    {
                        list.Add(new Elevation { Level = zlevel.ToDouble() });
                    }
                    _Levels = list.ToArray();
                }
                return _Levels;
            }
        }
        public DataSet JoistData
        {
            get
            {
                // Built once on first read; later reads return the same DataSet instance, so all
                // callers share it.
                if (_JoistData == null) _JoistData = GetJoistData();
                return _JoistData;
            }
        }
        /// <summary>
        /// Lets callers test for a built DataSet without triggering the drawing-wide selection.
        /// </summary>
        public bool IsJoistDataLoaded => _JoistData != null;
        /// <summary>
        /// Scans joist boundary objects, writes one Boundary row per filled-deck object and one
        /// SizeBH row per sized framing element it references, linked through BoundaryID.
        /// </summary>
        private DataSet GetJoistData()
        {
            DataSet dataset = new DataSet();
            // Create DataTable Boundary
            DataTable boundaryTable = new DataTable("Boundary");  // A Table to store boundary data
            // ID auto-increments from 1, so the first boundary row gets 1 and the next gets 2, and
            // SizeBH rows copy it as their BoundaryID link.
            boundaryTable.Columns.Add("ID", typeof(int)).AutoIncrement = true;
            boundaryTable.Columns["ID"].AutoIncrementSeed = 1L;
            boundaryTable.Columns.Add("Z", typeof(double));
            // Columns are added in the exact order used by the ItemArray below; adding or moving a
            // column means that array must change too.
            boundaryTable.Columns.Add("IPolyline", typeof(Polyline));
            boundaryTable.Columns.Add("DeckType", typeof(string));
            boundaryTable.Columns.Add("Angle", typeof(double));
            boundaryTable.Columns.Add("Tc", typeof(double));
            boundaryTable.Columns.Add("Hr", typeof(double));
            boundaryTable.Columns.Add("Width", typeof(double));
            boundaryTable.Columns.Add("RibSpacing", typeof(double));
            boundaryTable.Columns.Add("Weight", typeof(double));
            boundaryTable.Columns.Add("DeadLoad", typeof(double));
            boundaryTable.Columns.Add("SuperDeadLoad", typeof(double));
            boundaryTable.Columns.Add("LiveLoad", typeof(double));
            boundaryTable.Columns.Add("ReduceLiveLoad", typeof(double));
            boundaryTable.Columns.Add("SnowLoad", typeof(double));
            boundaryTable.Columns.Add("OtherLoad", typeof(double));
            boundaryTable.Columns.Add("FloorType", typeof(string));
            boundaryTable.Columns.Add("SectionName", typeof(string));
            boundaryTable.Columns.Add("FloorW", typeof(double));
            // Create DataTable for Beam Size
            DataTable beamSizeTable = new DataTable("SizeBH");
            beamSizeTable.Columns.Add("BoundaryID", typeof(int));
            // ILine holds the element only when it is a Line; other element types store null.
            beamSizeTable.Columns.Add("ILine", typeof(Line));
            beamSizeTable.Columns.Add("BeamWidth", typeof(double));
            // Select All Joist Boundary
            DBObject[] selection = Array.Empty<DBObject>();
            SelectionFilter filter = SelectionFilter.ByXData("SAZE_JST_BOUNDARY");
            PromptSelectionResult result = Document.Editor.SelectAll(filter);
            // When the selection status is not OK, selection stays empty and the DataSet ends up
            // with two empty tables.
            if (result.Status == PromptStatus.OK)
            {
                selection = result.GetDBObjects();
            }
            // Start Filling Table
            foreach (var obj in selection)
            {
                // Any exception while handling one object is swallowed, so that object keeps
                // whatever rows were already added and the loop moves on.
                try
                {
                    // Objects missing the link handle or the deck type, or whose first deck-type
                    // value is not "FILLED", are skipped without a row.
                    if (!obj.XData.ToDictionary().Keys.Contains("SAZE_JST_handle")) continue;
                    if (!obj.XData.ToDictionary().Keys.Contains("SAZE_DECK_TYPE")) continue;
                    if (obj.XData.ToDictionary()["SAZE_DECK_TYPE"][0].ToString() != "FILLED") continue;

                    // Create Boundary Data
                    Polyline iPolyline = null;
                    double Elevation = 0;

                    // Exact type match: only a Polyline itself sets the outline; any other type
                    // keeps iPolyline null and Z at 0. Z is the first vertex height rounded to two
                    // decimals, so 12.3456 becomes 12.35.
                    if (obj.GetType() == typeof(Polyline))
                    {
                        Polyline polyline = obj as Polyline;
                        iPolyline = polyline;
                        Elevation = Math.Round(polyline.Vertices[0].Z, 2);
                    }

                    // Passing null for ID lets the auto-increment value stand. Each tag missing
                    // from the extended data falls back to 0 or an empty string, and Angle is
                    // passed through ToRadian before storing.
                    DataRow row = boundaryTable.NewRow();
                    row.ItemArray = new object[]
                    {
                    null,                                                    //!< ID
                    Elevation,                                               //!< Z
                    iPolyline,                                               //!< IPolyline
                    Convert.ToString(obj.XData.ToDictionary().Keys.Contains("SAZE_DECK_TYPE")  ? obj.XData.ToDictionary()["SAZE_DECK_TYPE"].First() : string.Empty),              //!< DeckType
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_JST_ANGLE") ? ((double)obj.XData.ToDictionary()["SAZE_JST_ANGLE"].First()).ToRadian() : 0),                    //!< Angle
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_DECK_SLABDEPTH") ? obj.XData.ToDictionary()["SAZE_DECK_SLABDEPTH"].First() : 0),                    //!< Tc
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_DECK_RIBDEPTH") ? obj.XData.ToDictionary()["SAZE_DECK_RIBDEPTH"].First() : 0),                    //!< Hr
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_DECK_RIBWIDTH") ? obj.XData.ToDictionary()["SAZE_DECK_RIBWIDTH"][0] : 0),                    //!< Width
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_DECK_RIBSPACING") ? (double)obj.XData.ToDictionary()["SAZE_DECK_RIBSPACING"].First() : 0),                    //!< RibSpacing
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_DECK_WEIGHT") ? obj.XData.ToDictionary()["SAZE_DECK_WEIGHT"].First() : 0),                    //!< Weight
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_LOAD_DEAD") ? obj.XData.ToDictionary()["SAZE_FLOOR_LOAD_DEAD"].First() : 0),                    //!< DeadLoad
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_LOAD_SUPERDEAD") ? obj.XData.ToDictionary()["SAZE_FLOOR_LOAD_SUPERDEAD"].First() : 0),                    //!< SuperLoad
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_LOAD_LIVE") ? obj.XData.ToDictionary()["SAZE_FLOOR_LOAD_LIVE"].First() : 0),                    //!< LiveLoad
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_LOAD_REDUCELIVE") ? obj.XData.ToDictionary()["SAZE_FLOOR_LOAD_REDUCELIVE"].First() : 0),                    //!< RLiveLoad
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_LOAD_SNOW") ? obj.XData.ToDictionary()["SAZE_FLOOR_LOAD_SNOW"].First() : 0),                    //!< SnowLoad
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_LOAD_OTHER") ? obj.XData.ToDictionary()["SAZE_FLOOR_LOAD_OTHER"].First() : 0),                    //!< OtherLoad
                    Convert.ToString(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_TYPE") ? obj.XData.ToDictionary()["SAZE_FLOOR_TYPE"].First() : string.Empty),      //!< FloorType
                    Convert.ToString(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_SECNAME") ? obj.XData.ToDictionary()["SAZE_FLOOR_SECNAME"].First() : string.Empty), //!< SectionName
                    Convert.ToDouble(obj.XData.ToDictionary().Keys.Contains("SAZE_FLOOR_W") ? obj.XData.ToDictionary()["SAZE_FLOOR_W"].First() : 0)    //!< FloorW
                    };
                    // Once added, the boundary row stays even if reading its beams fails below,
                    // because the catch only ends this object's processing.
                    boundaryTable.Rows.Add(row);
                    // Create Beam Size Data
                    Dictionary<string, object[]> xdata = ((Handle)obj.XData.ToDictionary()["SAZE_JST_handle"][0]).DBObject.XData.ToDictionary();
                    foreach (var item in (object[])xdata["SAZE_FR_EL"])
                    {
                        DBObject element = ((Handle)item).DBObject;
                        Dictionary<string, object[]> eData = XDataExtention.ToDictionary(element.XData);
                        // Elements without a size tag are skipped. The width is the text before
                        // the first 'X', so "300X500" gives 300; a non-numeric part throws and
                        // ends the remaining beam rows for this boundary.
                        if (!eData.Keys.Contains("SAZE_SIZE_BH")) continue;
                        string strBh = eData["SAZE_SIZE_BH"][0].ToString();
                        string[] sizes = strBh.Split('X');
                        double beamWidth = Convert.ToDouble(sizes[0]);

                        DBObject line = element as Line != null ? element : null;
                        DataRow beamSizeRow = beamSizeTable.NewRow();
                        // row["ID"] already holds the auto-increment value assigned when the
                        // boundary row was created, which ties this beam row to its boundary.
                        beamSizeRow.ItemArray = new object[]
                        {
                        row["ID"],
                        line,
                        beamWidth
                        };
                        beamSizeTable.Rows.Add(beamSizeRow);
                    }
                }
                catch (Exception) { }
            }
            dataset.Tables.Add(boundaryTable);
            dataset.Tables.Add(beamSizeTable);
            return dataset;
        }
        public Polyline[] Panels
        {
            get
            {
                // _Panels stays null when the selection status is not OK, so Panels returns null
                // and the next read selects again.
                if (_Panels is null)
                {
                    SelectionFilter filter = SelectionFilter.ByXData("SAZE_FLOOR_TYPE");
                    PromptSelectionResult result = Document.Editor.SelectAll(filter);
                    if (result.Status == PromptStatus.OK)
                    {
                        DBObject[] objects = result.GetDBObjects();
                        // OfType keeps Polyline objects, including derived types, and drops every
                        // other tagged entity.
                        _Panels = objects.OfType<Polyline>().ToArray();
                    }
                }
                return _Panels;
            }
        }
        public Dictionary<string, DBObject[]> ConcreteVolumeData
        {
            get 
            { 
                // Built once; the build also fills the Panels cache through the Panel entry.
                if (_ConcreteVolumeData == null)
                {
                    _ConcreteVolumeData = GetConcreteVolumeData();
                }
                return _ConcreteVolumeData; 
            }
        }
        public bool IsConcreteVolumeDataLoaded => _ConcreteVolumeData != null ;
        /// <summary>
        /// Collects concrete members into four named arrays: Beam, Column, Panel and Wall.
        /// </summary>
        private Dictionary<string, DBObject[]> GetConcreteVolumeData()
        {
            Dictionary<string, DBObject[]> keyValues = new Dictionary<string, DBObject[]>();
            // Select All SAZE SAP Structure Object
            DBObject[] results = Array.Empty<DBObject>();
            SelectionFilter selfilter = SelectionFilter.ByXData("SAZE_SAP");
            PromptSelectionResult sel = Document.Editor.SelectAll(selfilter);
            if (sel.Status == PromptStatus.OK)
            {
                DBObject[] objects = sel.GetDBObjects();
                // Only Line entities among the SAZE_SAP objects are classified; other shapes are
                // ignored.
                DBObject[] lines = objects.OfType<Line>().ToArray();
                results = lines;
            }
            List<DBObject> beams = new List<DBObject>();
            List<DBObject> columns = new List<DBObject>();
            foreach (var obj in results)
            {
                // The column tag is tested first, so an object tagged as both column and beam
                // counts only as a column; objects with neither tag are left out.
                if (obj.XData["SAZE_FR_COLUMN"] != null)
                {
                    columns.Add(obj);
                }
                else if (obj.XData["SAZE_FR_BEAM"] != null)
                {
                    beams.Add(obj);
                }
            }
            keyValues["Beam"] = beams.ToArray();
            keyValues["Column"] = columns.ToArray();
            // Panel reuses the cached Panels array, which is null if that selection failed, so
            // this entry can be null while Beam, Column and Wall never are.
            keyValues["Panel"] = Panels;
            // Select All SAZE Wall
            DBObject[] wResults = Array.Empty<DBObject>();
            SelectionFilter wFilter = SelectionFilter.ByXData("SAZE_WALL");
            PromptSelectionResult wSel = Document.Editor.SelectAll(wFilter);
            if (wSel.Status == PromptStatus.OK)
            {
                DBObject[] objects = wSel.GetDBObjects();
                // Walls are kept only as PolygonMesh entities; other SAZE_WALL objects are
                // dropped.
                DBObject[] objs = objects.OfType<PolygonMesh>().ToArray();
                wResults = objs;
            }
            keyValues["Wall"] = wResults.ToArray();

            return keyValues;
        }
        public Dictionary<string, DBObject[]> GetConcreteVolumeData(double step)
        {
            Dictionary<string, DBObject[]> keyValues = new Dictionary<string, DBObject[]>();

            return keyValues;
        }
    }
}
