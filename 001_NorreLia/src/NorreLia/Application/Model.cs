/*
 * Lazily gathers data from the drawing by selecting every entity that carries a given XData tag
 * through the document's editor, and caches each result in a field the first time its property is
 * read. Elevations derives distinct sorted levels from the Z values of the polylines returned by
 * Panels, while Levels reads its values from a Lisp data store. JoistData builds a DataSet of
 * panel rows and their mesh lines, joined by panel ID. ConcreteVolumeData sorts footing lines by
 * joint type and groups them with the panels and meshes under fixed keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using NorreLia.Data;
using NorreLia.Mathematics;
using NorreLia.Civil;

namespace NorreLia.Application
{
    public class Model
    {
        /// <summary>
        /// Every SelectAll in this class runs through this document's Editor.
        /// </summary>
        private readonly Document document;

        internal Model(Document document)
        {
            this.document = document;
        }

        private Elevation[] elevations;
        /// <summary>
        /// A null Panels is treated as empty. The empty result is still cached, so this property
        /// will not select again later.
        /// </summary>
        public Elevation[] Elevations
        {
            get
            {
                if (elevations == null)
                {
                    // Grouping by StartPoint.Z and taking the keys yields each distinct Z once, in
                    // ascending order. For example, panels starting at Z 3.0, 0.0 and 3.0 give the
                    // levels 0.0 and 3.0.
                    var levels = (Panels ?? new Polyline[0])
                        .GroupBy(panel => panel.StartPoint.Z)
                        .Select(group => group.Key)
                        .OrderBy(level => level)
                        .ToArray();

                    var results = new List<Elevation>();

                    foreach (var level in levels)
                    {
                        results.Add(new Elevation() { Level = level.ToDouble() });
                    }

                    elevations = results.ToArray();
                }

                return elevations;
            }
        }

        private Elevation[] levels;
        /// <summary>
        /// Builds one Elevation for each value stored under the given names, keeping the order in
        /// which they are returned.
        /// </summary>
        public Elevation[] Levels
        {
            get
            {
                if (levels == null)
                {
                    var temp = AutoCAD.Document.Lisp.GetLData("HEIGHTS", "mlinevalues");

                    var results = new List<Elevation>();

                    foreach (var value in temp)
                    {
                        results.Add(new Elevation() { Level = value.ToDouble() });
                    }

                    levels = results.ToArray();
                }

                return levels;
            }
        }

        private DataSet joistData;
        /// <summary>
        /// Built on first read. Use IsJoistDataLoaded to test whether it exists without starting a
        /// selection.
        /// </summary>
        public DataSet JoistData
        {
            get
            {
                if (joistData == null) { joistData = GetJoistData(); }
                return joistData;
            }
        }

        public bool IsJoistDataLoaded { get { return joistData != null; } }

        /// <summary>
        /// Builds a Panel table, with one row for each wall-layout mesh entity, and a Mesh table,
        /// with one row for each line listed by that entity's mesh that carries a LAYOUT value.
        /// Mesh.PanelID holds the Panel.ID of its owner row.
        /// </summary>
        private DataSet GetJoistData()
        {
            var result = new DataSet();

            var panel = new DataTable("Panel");

            // The ID column counts up from 1. Each row passes null for ID, so the first panel
            // added gets 1 and the next gets 2.
            panel.Columns.Add("ID", typeof(System.Int32)).AutoIncrement = true;
            panel.Columns["ID"].AutoIncrementSeed = 1;
            panel.Columns.Add("Elevation", typeof(System.Double));
            panel.Columns.Add("Polyline", typeof(Polyline));
            panel.Columns.Add("LayoutWall", typeof(System.String));
            panel.Columns.Add("Angle", typeof(System.Double));
            panel.Columns.Add("PENumber", typeof(System.Double));
            panel.Columns.Add("PPR", typeof(System.Double));
            panel.Columns.Add("PPL", typeof(System.Double));
            panel.Columns.Add("EdgeLength", typeof(System.Double));
            panel.Columns.Add("EdgeHeight", typeof(System.Double));
            panel.Columns.Add("Panel_Thickness", typeof(System.Double));
            panel.Columns.Add("Panel_Area", typeof(System.Double));
            panel.Columns.Add("Panel_Volume", typeof(System.Double));
            panel.Columns.Add("Direction", typeof(System.Double));
            panel.Columns.Add("PanelType", typeof(System.Double));
            panel.Columns.Add("Panel_Count", typeof(System.Double));
            panel.Columns.Add("ElevationFrom", typeof(System.String));
            panel.Columns.Add("ElevationTo", typeof(System.String));
            panel.Columns.Add("LevelHeight", typeof(System.Double));

            var mesh = new DataTable("Mesh");

            mesh.Columns.Add("PanelID", typeof(System.Int32));
            mesh.Columns.Add("Line", typeof(Line));
            mesh.Columns.Add("LayoutStation", typeof(System.Double));

            // If the selection status is not OK, the array stays empty and both tables are
            // returned with no rows.
            DBObject[] objArray = new DBObject[0];
            var filter = SelectionFilter.ByXData("Mesh");
            var selection = document.Editor.SelectAll(filter);
            if (selection.Status == PromptStatus.OK) { objArray = selection.GetDBObjects(); }

            foreach (DBObject dBObject in objArray)
            {
                try
                {
                    Dictionary<string, object[]> xData = XDataExtention.ToDictionary(dBObject.XData);
                    // The entity is kept only if its XData has a MESH entry and a LAYOUT_WALL
                    // entry whose first value is the text "TRUE".
                    if (!(xData.Keys.Contains("MESH") && xData.Keys.Contains("LAYOUT_WALL") && xData["LAYOUT_WALL"][0].ToString() == "TRUE")) { continue; }

                    Polyline polyline = null;
                    double elevation = 0;
                    // The type must match exactly. Any other object keeps a null polyline and an
                    // elevation of 0.
                    if (dBObject.GetType() == typeof(Polyline))
                    {
                        polyline = dBObject as Polyline;
                        var point = polyline.Vertices[0];
                        // The elevation is the first vertex's Z rounded to two decimals, so a Z of
                        // 2.456 is stored as 2.46.
                        elevation = Math.Round(point.Z, 2);
                    }

                    DataRow panelRow = panel.NewRow();
                    // Keys that are missing fall back to 0 or an empty string. AngleOfPanelLine
                    // and EDGE_LENGTH are cast straight to double, so a stored value of another
                    // type throws before the row is added.
                    panelRow.ItemArray = new object[]
                    {
                        null,
                        elevation,
                        polyline,
                        Convert.ToString(GetValue(xData, "LAYOUT_WALL", string.Empty)),
                        xData.Keys.Contains("AngleOfPanelLine") ? NorreLia.Mathematics.Extension.ToRadian((double)xData["AngleOfPanelLine"].First()) : 0d,
                        Convert.ToDouble(GetValue(xData, "PENumber", 0)),
                        Convert.ToDouble(GetValue(xData, "PPR", 0)),
                        Convert.ToDouble(xData.Keys.Contains("PPL") ? xData["PPL"][0] : (object)0),
                        xData.Keys.Contains("EDGE_LENGTH") ? (double)xData["EDGE_LENGTH"].First() : 0d,
                        Convert.ToDouble(GetValue(xData, "EDGE_HEIGHT", 0)),
                        Convert.ToDouble(GetValue(xData, "ThicknssPanel", 0)),
                        Convert.ToDouble(GetValue(xData, "PanelArea", 0)),
                        Convert.ToDouble(GetValue(xData, "PanelVolume", 0)),
                        Convert.ToDouble(GetValue(xData, "InwardOrOutward", 0)),
                        Convert.ToDouble(GetValue(xData, "PanelType", 0)),
                        Convert.ToDouble(GetValue(xData, "NUMB_OF_PANELS", 0)),
                        Convert.ToString(GetValue(xData, "ElevationFrom", string.Empty)),
                        Convert.ToString(GetValue(xData, "ElevationTo", string.Empty)),
                        Convert.ToDouble(GetValue(xData, "LevelHeight", 0))
                    };
                    // The panel row is added before the mesh lines are read. An exception among
                    // the lines therefore leaves this row in the table with only the mesh rows
                    // added so far.
                    panel.Rows.Add(panelRow);

                    // The first MESH value is a Handle to the mesh entity, and that entity's LINES
                    // entry holds the handles of its lines.
                    var meshData = XDataExtention.ToDictionary(((Handle)xData["MESH"].First()).DBObject.XData);

                    foreach (object handle in meshData["LINES"])
                    {
                        DBObject line = ((Handle)handle).DBObject;
                        var lineData = XDataExtention.ToDictionary(line.XData);

                        // Lines without a LAYOUT entry produce no mesh row.
                        if (!lineData.Keys.Contains("LAYOUT")) { continue; }

                        string layout = lineData["LAYOUT"][0].ToString();
                        // The station is the text before the first 'X', read with the current
                        // culture. For example, "12.5X3" gives 12.5.
                        string[] array = layout.Split('X');
                        double station = Convert.ToDouble(array[0]);

                        DataRow dataRow = mesh.NewRow();
                        dataRow.ItemArray = new object[]
                        {
                            panelRow["ID"],
                            line is Line ? line : null,
                            station
                        };
                        mesh.Rows.Add(dataRow);
                    }
                }
                catch (Exception)
                {
                }
            }

            result.Tables.Add(panel);
            result.Tables.Add(mesh);

            return result;
        }

        /// <summary>
        /// Returns the first element stored under the key, or the default if the key is absent. An
        /// empty array for a present key makes First throw.
        /// </summary>
        private static object GetValue(Dictionary<string, object[]> xData, string key, object defaultValue)
        {
            return xData.Keys.Contains(key) ? xData[key].First() : defaultValue;
        }

        private Polyline[] panels;
        /// <summary>
        /// Holds the polylines tagged with ElevationFrom. If the selection fails, the field stays
        /// null and null is returned, so the next read selects again.
        /// </summary>
        public Polyline[] Panels
        {
            get
            {
                if (panels == null)
                {
                    SelectionFilter filter = SelectionFilter.ByXData("ElevationFrom");
                    var selection = document.Editor.SelectAll(filter);

                    if (selection.Status == PromptStatus.OK)
                    {
                        panels = selection.GetDBObjects().OfType<Polyline>().ToArray();
                    }
                }
                return panels;
            }
        }

        private Dictionary<string, DBObject[]> concreteVolumeData;
        /// <summary>
        /// Built on first read. IsConcreteVolumeDataLoaded reports whether that has happened.
        /// </summary>
        public Dictionary<string, DBObject[]> ConcreteVolumeData
        {
            get
            {
                if (concreteVolumeData == null) { concreteVolumeData = GetConcreteVolumeData(); }

                return concreteVolumeData;
            }
        }

        public bool IsConcreteVolumeDataLoaded { get { return concreteVolumeData != null; } }

        /// <summary>
        /// Returns the keys classicLines, regularLines, panels and meshes. Selections that do not
        /// succeed give empty arrays, except panels, which can be null.
        /// </summary>
        private Dictionary<string, DBObject[]> GetConcreteVolumeData()
        {
            var result = new Dictionary<string, DBObject[]>();

            DBObject[] lines = new DBObject[0];
            SelectionFilter lineFilter = SelectionFilter.ByXData("ConcreteVolumeLine");
            PromptSelectionResult filterSelection = document.Editor.SelectAll(lineFilter);

            // Only Line entities are kept from the ConcreteVolumeLine selection.
            if (filterSelection.Status == PromptStatus.OK) { lines = filterSelection.GetDBObjects().OfType<Line>().ToArray(); }

            var classicLines = new List<DBObject>();
            var regularLines = new List<DBObject>();

            foreach (var line in lines)
            {
                // The regular joint is checked first, so a line tagged with both joint types
                // counts only as regular. A line tagged with neither is dropped.
                if (line.XData["WALL_FOOTING_JOINT"] != null) { regularLines.Add(line); continue; }

                if (line.XData["WALL_FOOTING_JOINT_CLASSIC"] != null) { classicLines.Add(line); continue; }
            }

            result["classicLines"] = classicLines.ToArray();
            result["regularLines"] = regularLines.ToArray();

            // Reading Panels here can run its selection and fill its cache as well.
            result["panels"] = Panels;

            DBObject[] meshes = new DBObject[0];
            SelectionFilter meshFilter = SelectionFilter.ByXData("Mesh");
            PromptSelectionResult meshSelection = document.Editor.SelectAll(meshFilter);

            // Only PolygonMesh entities are kept from the Mesh selection.
            if (meshSelection.Status == PromptStatus.OK) { meshes = meshSelection.GetDBObjects().OfType<PolygonMesh>().ToArray(); }
            result["meshes"] = meshes.ToArray();

            return result;
        }

        public Dictionary<string, DBObject[]> GetConcreteVolumeData(double step)
        {
            var result = new Dictionary<string, DBObject[]>();

            return result;
        }
    }
}
