/*
 * Measures concrete volumes per floor level from drawing entities tagged with XData: Create reads
 * the tagged lines, beam lines, polylines and polygon meshes, works out the level elevations,
 * builds column, beam, slab, shear-wall and joist-panel elements for the requested levels, and
 * stores them by type. Run then, for each requested level, unions the beams and slabs into one
 * roof solid, unions the columns and then the walls, and subtracts the roof (and for walls also
 * the columns) so shared concrete is counted once. It records the volumes in a VolumeResult and
 * draws the solids in colour with an XData flag. Erase3DObjects later removes every entity
 * carrying that flag.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;

using NorreLia.Civil;
using NorreLia.Data;
using NorreLia.Mathematics;

using AutoCAD = NorreLia.Application.AutoCAD.Core;

namespace NorreLia.Application.Miscellaneous.ConcreteVolume
{
    public class Core
    {
        #region Properties

        /// <summary>
        /// XData key written on every solid that Run draws and looked up by Erase3DObjects to find
        /// them again.
        /// </summary>
        public static string ConcereteVolume3DXdata { get => AutoCAD.Fields.ConcereteVolume3DXdata; }

        public Civil.Concrete Concrete { get; set; }

        public Column[] Columns { get; private set; }

        public Beam[] Beams { get; private set; }

        public Slab[] Slabs { get; private set; }

        public ShearWall[] Walls { get; private set; }

        public JoistPanel[] JoistPanels { get; private set; }

        /// <summary>
        /// Beams and slabs together, the parts that Run unions into one roof solid per level; a new
        /// array is built on each read.
        /// </summary>
        public RectangleElement[] Roof
        {
            get
            {
                var rs = new List<RectangleElement>();
                rs.AddRange(Beams);
                rs.AddRange(Slabs);
                return rs.ToArray();
            }
        }

        /// <summary>
        /// Every element of every type, in a new array on each read.
        /// </summary>
        public Element[] All
        {
            get
            {
                var list = new List<Element>();
                list.AddRange(Beams);
                list.AddRange(Slabs);
                list.AddRange(Columns);
                list.AddRange(Walls);
                list.AddRange(JoistPanels);
                return list.ToArray();
            }
        }

        /// <summary>
        /// Level elevations in ascending order, without the base elevation that Create prepends
        /// while grouping.
        /// </summary>
        public double[] Steps { get; private set; }

        /// <summary>
        /// The subset of Steps picked by the indices passed to Create, in the order given; these
        /// are the only levels Run processes.
        /// </summary>
        public double[] WorkingOnSteps { get; private set; }

        public Progress ReportProgress { get; set; }
        public Progress RoofProgress { get; set; }
        public Progress ColumnsProgress { get; set; }
        public Progress ShearWallProgress { get; set; }
        public Progress JoistProgress { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Turns each beam and slab on the given level into a solid and unions them, reporting
        /// through RoofProgress; the union is the slab-and-beam volume Run measures.
        /// </summary>
        private Solid GetRoofExplodedSolid(double step)
        {
            Solid b = null;
            var copy = new List<Solid>();

            Roof.Where((r) => r.Step == step)
                .ToList().ForEach((r) => copy.Add((Solid)r.ToSolid()));

            b = SolidExtender.Booliean(copy, BooleanAction.Union, RoofProgress);

            return b;
        }

        /// <summary>
        /// Returns the column solids of one level separately, without a union.
        /// </summary>
        public Solid[] GetColumnExplodedSolid(double step)
        {
            var copy = new List<Solid>();

            Columns.Where((r) => r.Step == step)
                .ToList().ForEach((r) => copy.Add((Solid)r.ToSolid()));

            return copy.ToArray();
        }


        /// <summary>
        /// Same column solids as GetColumnExplodedSolid but unioned into one solid, which is what
        /// Run subtracts the roof from.
        /// </summary>
        private Solid GetColumnExplodedSolid2(double step)
        {
            Solid b = null;
            var copy = new List<Solid>();

            Columns.Where((r) => r.Step == step)
                .ToList().ForEach((r) => copy.Add((Solid)r.ToSolid()));

            b = SolidExtender.Booliean(copy, BooleanAction.Union, ColumnsProgress);

            return b;
        }

        private Solid GetShearWallExplodedSolid(double step)
        {
            Solid b = null;
            var copy = new List<Solid>();

            Walls.Where((r) => r.Step == step)
                .ToList().ForEach((r) => copy.Add((Solid)r.ToSolid()));

            b = SolidExtender.Booliean(copy, BooleanAction.Union
                , ShearWallProgress);

            return b;
        }

        /// <summary>
        /// Joist panels are kept apart from the other elements because their volume comes from
        /// GetJoistsVolume rather than from a solid.
        /// </summary>
        public JoistPanel[] GetPanelsInStep(double step)
        {
            var jP = JoistPanels.Where(j => j.Step == step);
            return jP.ToArray();
        }

        #endregion

        #region Creation and Run

        /// <summary>
        /// Private so that instances come only from Create, which fills every array that the other
        /// members read.
        /// </summary>
        private Core()
        {

        }

        /// <summary>
        /// elevations holds indices into Steps, not heights; reportProgress is called without a
        /// null check, so it must be supplied.
        /// </summary>
        public static Core Create
            (Model model, int[] elevations, Progress reportProgress)
        {
            var data = model.ConcreteVolumeData;
            //1.1  Get lines of each element;
            var lines = data["SHPLINE"].OfType<Line>().ToArray();
            // Beam lines are kept apart from column lines: beams are matched to a level by exact
            // end height, columns by a height range.
            var beamLines = data["SHPBEAMLINE"].OfType<Line>().ToArray();
            var polylines = data["SHPPOLYLINE"].OfType<Polyline>().ToArray();
            var polygonMesh = data["SHPPOLYGONMESH"].OfType<PolygonMesh>().ToArray();

            //2. Group All elements on steps;
            double[] sortedElemnetElevations = polylines
                .GroupBy(p => p.StartPoint.Z)
                .Select(e => e.Key)
                .OrderBy(e => e)
                .ToArray();

            // The lowest column-line start is taken as the base, so the first slab level has a
            // level below it for the column range.
            var baseElevation = lines.Min(l => l.StartPoint.Z);
            var elevationList = sortedElemnetElevations.ToList();
            elevationList.Insert(0, baseElevation);
            sortedElemnetElevations = elevationList.ToArray();

            //2.1 Tag each wall with the step it reaches
            foreach (var mesh in polygonMesh)
            {
                // Runs over every consecutive pair of elevations, and a later interval that fully
                // contains the wall overrides an earlier tag. With elevations 0, 10 and 20, a wall
                // from 0 to 10 is tagged 10. A wall from 0 to 20 fits no whole interval until the
                // second one and is tagged 20 by the else branch.
                for (int wS = 1; wS < sortedElemnetElevations.Length; wS++)
                {
                    var w = sortedElemnetElevations[wS];
                    var previous = sortedElemnetElevations[wS - 1];
                    var level = ShearWall.GetLevel(mesh.XData.GetArray<Point>("DDPOLYGONMESH"));

                    if (level.One >= previous && level.Two <= w)
                    {
                        mesh.Tag = w;
                    }
                    else if (mesh.Tag == null && level.Two <= w)
                    {
                        mesh.Tag = w;
                    }
                }
            }

            var core = new Core();

            // The base elevation is dropped here, so index 0 of Steps is the first slab level.
            var steps = sortedElemnetElevations.ToList();
            steps.RemoveAt(0);
            core.Steps = steps.ToArray();
            core.ReportProgress = reportProgress;

            var working = new List<double>();
            foreach (var elevation in elevations)
            {
                // Indices at or beyond the number of levels are skipped silently, so
                // WorkingOnSteps can be shorter than elevations.
                if (core.Steps.Length > elevation)
                {
                    working.Add(core.Steps.ElementAt(elevation));
                }
            }
            core.WorkingOnSteps = working.ToArray();

            core.ReportProgress(new ProgressParameter { Argument = "Shape Components generatating" });

            var columnsWall = new List<RectangleElement>();
            var joistPanels = new List<JoistPanel>();
            var elevationSteps = sortedElemnetElevations.ToList();

            foreach (var step in working)
            {
                // LastIndexOf looks in the list that includes the base elevation, so index minus one
                // is the level below. For the first slab level it is the base elevation.
                var lastStep = sortedElemnetElevations[elevationSteps.LastIndexOf(step) - 1];
                // Lets AutoCAD process pending events between levels so the UI stays responsive
                // during long runs.
                AutoCAD.DoEvents();

                //3.1 Columns
                var columns = new List<RectangleElement>();
                // A column belongs to the level its top reaches: with levels 0, 10 and 20, a line
                // ending at 15 goes to 20, and one ending at exactly 10 goes to 10.
                var line = lines.Where(c => c.EndPoint.Z > lastStep && c.EndPoint.Z <= step);
                foreach (var c in line)
                {
                    var s = c.XData["DDSHPLINESTYLE"];
                    if (s == null) continue;

                    // The style is a two-part size such as 12X24; any other shape is skipped. The
                    // first part is passed as cb and the second as ct, the reverse of their order
                    // in the text.
                    var temp = s.ToString().Split('X');
                    if (temp.Length != 2) continue;

                    double ct = temp[1].ToDouble();
                    double cb = temp[0].ToDouble();
                    var dir = c.XData.Get<Point>("DDSHPLINECOSINE").GetVector();

                    columns.Add(new Column(c, ct, cb, dir));
                }

                //3.2 Beams
                var beams = new List<RectangleElement>();
                // Exact equality on height, so a beam line whose end differs from the slab
                // elevation by any rounding joins no level.
                var beamLine = beamLines.Where(c => c.EndPoint.Z == step);
                foreach (var c in beamLine)
                {
                    var s = c.XData["DDSHPLINESTYLE"];
                    if (s == null) continue;

                    var temp = s.ToString().Split('X');
                    if (temp.Length != 2) continue;

                    beams.Add(new Beam(c, temp[0].ToDouble(), temp[1].ToDouble()));
                }

                //3.3 Slabs and joist panels
                var slabs = new List<RectangleElement>();
                foreach (var c in polylines.Where(p => p.StartPoint.Z == step))
                {
                    // DDSLABTHICKNESS wins over DDSHPTHICKNESS; with neither, no slab is made, but
                    // the polyline can still become a joist panel below.
                    var thickness = c.XData["DDSLABTHICKNESS"] ?? c.XData["DDSHPTHICKNESS"];
                    if (thickness != null)
                    {
                        slabs.Add(new Slab(c, thickness.ToDouble()));
                    }

                    if (c.XData.Get<string>("DDSHPTYPE") != "JOIST") continue;

                    var jp = new JoistPanel();
                    jp.Step = step;
                    jp.Panel = c.Copy();
                    jp.Width = c.XData.Get<double>(AutoCAD.Fields.JoistPanelWidth);
                    jp.Depth = c.XData.Get<double>(AutoCAD.Fields.JoistDepth);
                    // The angle is stored in degrees in XData and converted to radians for the
                    // panel.
                    jp.Angle = c.XData.Get<double>(AutoCAD.Fields.JoistAngle)
                        .ToRadian();
                    jp.Spacing = c.XData.Get<double>(AutoCAD.Fields.JoistSR);

                    var shapeHandle = c.XData.Get<Handle>("DDJOISTHANDLE");
                    // A joist polyline without a linked shape handle, or whose shape lists no
                    // handles, produces no panel at all.
                    if (shapeHandle == null) continue;

                    var handles = shapeHandle.DBObject.XData.GetArray<Handle>("DDSHPHANDLES");
                    if (handles.Length == 0) continue;

                    var segments = c.Segments.ToArray();
                    var offsets = new List<double>();
                    var dataShape = handles.Select(h => h.ToString());
                    // Only beams of this same level whose handles the linked shape lists are
                    // considered as panel edges.
                    var pl = beamLine.Where(b => dataShape.Contains(b.Handle.ToString()));

                    // One offset is added per segment, even null ones, so Offset lines up index by
                    // index with the polyline's segments. An edge that overlaps a listed beam
                    // within 0.1 gets half that beam's first size, for example 6 for a 12X24 beam;
                    // every other edge gets 0.
                    foreach (var segment in segments)
                    {
                        double offset = 0;
                        if (segment != null)
                        {
                            var l = pl.FirstOrDefault(b => b.Overlap(segment as Line, new Tolerance(0.1, 0.1)));
                            if (l != null)
                            {
                                var style = l.XData["DDSHPLINESTYLE"];
                                if (style != null)
                                {
                                    var size = style.ToString().Split('X');
                                    if (size.Length == 2)
                                    {
                                        offset = size[0].ToDouble() / 2;
                                    }
                                }
                            }
                        }
                        offsets.Add(offset);
                    }

                    // The segments are disposable objects made for this match only, so they are
                    // disposed once the offsets are taken.
                    segments.Where(s => s != null).ToList().ForEach(s => s.Dispose());
                    jp.Offset = offsets.ToArray();

                    joistPanels.Add(jp);
                }

                //3.4 Shear walls
                var walls = new List<RectangleElement>();
                // Uses the tag set in step 2.1, so each wall is built on exactly the level it was
                // assigned to.
                foreach (var mesh in polygonMesh.Where(m => m.Tag.ToDouble() == step))
                {
                    var width = mesh.XData["DDWALLWIDTH"];
                    if (width == null) continue;

                    var pP = mesh.XData.GetArray<Point>("DDPOLYGONMESH");
                    walls.Add(new ShearWall(pP, width.ToDouble()));
                }

                var divided = new List<RectangleElement>();
                divided.AddRange(columns);
                divided.AddRange(beams);
                divided.AddRange(slabs);
                divided.AddRange(walls);
                // Step is set here on every element of the level; the Get...ExplodedSolid methods
                // and Roof filter on it later.
                divided.ForEach(d => d.Step = step);
                columnsWall.AddRange(divided);
            }

            // The mixed list is split by runtime type, so each array keeps the order in which
            // levels were processed.
            core.Beams = columnsWall.OfType<Beam>().ToArray();
            core.Columns = columnsWall.OfType<Column>().ToArray();
            core.Slabs = columnsWall.OfType<Slab>().ToArray();
            core.Walls = columnsWall.OfType<ShearWall>().ToArray();
            core.JoistPanels = joistPanels.ToArray();

            return core;
        }

        public VolumeResult[] Run()
        {
            var a = new List<VolumeResult>();

            // Each working level yields one result; when it has no roof solid, the result holds
            // only its Step and zero volumes.
            foreach (var d in WorkingOnSteps)
            {
                AutoCAD.DoEvents();

                var result = new VolumeResult();
                result.Step = d;

                ReportProgress(new ProgressParameter { Argument = $"Slab generating: ({d}ft\")" });

                var s = GetRoofExplodedSolid(d);

                if (s != null)
                {
                    ReportProgress(new ProgressParameter { Argument = $"Join Slab with Columns: ({d}ft\")" });

                    Solid columns = null;
                    var c = GetColumnExplodedSolid2(d);
                    if (c != null)
                    {
                        // The roof is subtracted through a copy so that s itself stays whole for
                        // its own volume and drawing; the copy is disposed straight away.
                        var r = s.Copy();
                        c.Booliean(BooleanAction.Subtract, r);
                        // The column volume is read after the subtract, so concrete shared with
                        // slabs and beams is counted in SlabBeam only.
                        result.Column = c.MassProperties.Volume;
                        // A copy of the trimmed columns is kept for cutting the walls, while c
                        // itself is drawn later.
                        columns = c.Copy();
                        r.Dispose();
                    }

                    ReportProgress(new ProgressParameter { Argument = $"Shear Walls generating: ({d}ft\")" });

                    Solid walls = null;
                    var k = GetShearWallExplodedSolid(d);
                    if (k != null)
                    {
                        var r = s.Copy();
                        // Walls are trimmed by the roof and then by the trimmed columns, so
                        // wall-to-column overlap counts as column volume.
                        k.Booliean(BooleanAction.Subtract, r);
                        r.Dispose();

                        if (columns != null)
                        {
                            var v = columns.Copy();
                            k.Booliean(BooleanAction.Subtract, v);
                            v.Dispose();
                        }

                        walls = k.Copy();
                        result.Wall = k.MassProperties.Volume;
                    }

                    // Taken from the untouched union of beams and slabs, since only copies of s
                    // were used in the subtracts.
                    result.SlabBeam = s.MassProperties.Volume;

                    ReportProgress(new ProgressParameter { Argument = $"Joist Generated: ({d}ft\")" });

                    var panels = GetPanelsInStep(d);
                    double volume = 0;
                    for (int w = 0; w < panels.Length; w++)
                    {
                        var x = panels[w];
                        // JoistProgress is optional, unlike ReportProgress, and receives the panel
                        // with its position in the level.
                        if (JoistProgress != null)
                        {
                            JoistProgress(new ProgressParameter
                            {
                                Argument = x,
                                Count = panels.Length,
                                Current = w
                            });
                        }

                        volume += x.GetJoistsVolume();
                        AutoCAD.DoEvents();
                    }

                    result.Joist = volume;

                    AutoCAD.Editor.UpdateScreen();

                    // Magenta marks slabs and beams, yellow columns and green walls; all three get
                    // the XData flag so Erase3DObjects can find them.
                    s.Color = Color.Magenta;
                    s.XData[ConcereteVolume3DXdata] = true;
                    s.Draw();

                    if (c != null)
                    {
                        c.Color = Color.Yellow;
                        c.XData[ConcereteVolume3DXdata] = true;
                        c.Draw();
                    }

                    if (k != null)
                    {
                        k.Color = Color.Green;
                        k.XData[ConcereteVolume3DXdata] = true;
                        k.Draw();
                    }

                    AutoCAD.Editor.UpdateScreen();

                    // Only the working copies are disposed here; s, c and k are the solids that
                    // were drawn.
                    if (columns != null) columns.Dispose();
                    if (walls != null) walls.Dispose();
                }

                a.Add(result);
            }

            return a.ToArray();
        }

        public static void Erase3DObjects()
        {
            // Selects by the flag written in Run, so only solids produced by Run are erased.
            var ob = AutoCAD.Editor.SelectByXData(ConcereteVolume3DXdata);

            Entity[] all = ob.OfType<Entity>().ToArray();
            all.Erase();

            AutoCAD.Editor.UpdateScreen();
        }

        #endregion
    }
}
