/*
 * Builds per-level 3D concrete solids from a structural drawing and reports their volumes by
 * category. Create reads tagged lines, polylines and meshes from the model's concrete-volume data
 * and works out the slab levels. It keeps only the levels whose indices were requested and turns
 * each entity's extended data into Column, Beam, Slab, ShearWall and JoistPanel objects stamped
 * with their level. Run then, level by level, unions beams and slabs into a roof solid, unions
 * columns and walls, subtracts overlaps so shared concrete is counted once, sums joist volumes,
 * and draws the tagged solids. Erase3DObjects removes those drawn solids through the same XData
 * tag.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using NorreLia.Civil;
using NorreLia.Data;
using NorreLia.Mathematics;

namespace NorreLia.Application.Miscellaneous.ConcreteVolume
{
    /// <summary>
    /// Instances come only from Create, because the constructor is private, so every element array
    /// is filled before any other member reads it.
    /// </summary>
    public class Core
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Concrete concrete;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Column[] columns;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Beam[] beams;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Slab[] slabs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ShearWall[] walls;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private JoistPanel[] joistPanels;
        /// <summary>
        /// Slab levels in ascending order, without the base level.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double[] steps;
        /// <summary>
        /// The subset of Steps chosen by the elevation indices passed to Create, in the order of
        /// those indices; Run iterates only these.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double[] workingOnSteps;
        /// <summary>
        /// Called directly, with no null check, by both Create and Run, so it must be set before
        /// either reaches those calls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Progress reportProgress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Progress roofProgress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Progress columnsProgress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Progress shearWallProgress;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Progress joistProgress;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Core()
        {

        }

        /// <summary>
        /// XData key written on every solid that Run draws; Erase3DObjects selects by this key to
        /// remove them again.
        /// </summary>
        public static string ConcereteVolume3DXdata { [MethodImpl(MethodImplOptions.NoInlining)] get { return "SAZE_CONCRETEVOLUME3D"; } }

        public Concrete Concrete { [MethodImpl(MethodImplOptions.NoInlining)] get => concrete; [MethodImpl(MethodImplOptions.NoInlining)] set => concrete = value; }

        public Column[] Columns { [MethodImpl(MethodImplOptions.NoInlining)] get => columns; [MethodImpl(MethodImplOptions.NoInlining)] private set => columns = value; }

        public Beam[] Beams { [MethodImpl(MethodImplOptions.NoInlining)] get => beams; [MethodImpl(MethodImplOptions.NoInlining)] private set => beams = value; }

        public Slab[] Slabs { [MethodImpl(MethodImplOptions.NoInlining)] get => slabs; [MethodImpl(MethodImplOptions.NoInlining)] private set => slabs = value; }

        public ShearWall[] Walls { [MethodImpl(MethodImplOptions.NoInlining)] get => walls; [MethodImpl(MethodImplOptions.NoInlining)] private set => walls = value; }

        public JoistPanel[] JoistPanels { [MethodImpl(MethodImplOptions.NoInlining)] get => joistPanels; [MethodImpl(MethodImplOptions.NoInlining)] private set => joistPanels = value; }

        /// <summary>
        /// Rebuilt on every get from the current arrays, with beams before slabs; these are the
        /// parts unioned into one roof solid per level.
        /// </summary>
        public RectangleElement[] Roof
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var objects = new List<RectangleElement>();
                objects.AddRange(Beams);
                objects.AddRange(Slabs);
                return objects.ToArray();
            }
        }

        /// <summary>
        /// Also rebuilt on each get, in the order beams, slabs, columns, walls, joist panels.
        /// </summary>
        public Element[] All
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var objects = new List<Element>();
                objects.AddRange(Beams);
                objects.AddRange(Slabs);
                objects.AddRange(Columns);
                objects.AddRange(Walls);
                objects.AddRange(JoistPanels);
                return objects.ToArray();
            }
        }

        public double[] Steps { [MethodImpl(MethodImplOptions.NoInlining)] get => steps; [MethodImpl(MethodImplOptions.NoInlining)] private set => steps = value; }
        public double[] WorkingOnSteps { [MethodImpl(MethodImplOptions.NoInlining)] get => workingOnSteps; [MethodImpl(MethodImplOptions.NoInlining)] private set => workingOnSteps = value; }
        public Progress ReportProgress { [MethodImpl(MethodImplOptions.NoInlining)] get => reportProgress; [MethodImpl(MethodImplOptions.NoInlining)] set => reportProgress = value; }
        public Progress RoofProgress { [MethodImpl(MethodImplOptions.NoInlining)] get => roofProgress; [MethodImpl(MethodImplOptions.NoInlining)] set => roofProgress = value; }
        public Progress ColumnsProgress { [MethodImpl(MethodImplOptions.NoInlining)] get => columnsProgress; [MethodImpl(MethodImplOptions.NoInlining)] set => columnsProgress = value; }
        public Progress ShearWallProgress { [MethodImpl(MethodImplOptions.NoInlining)] get => shearWallProgress; [MethodImpl(MethodImplOptions.NoInlining)] set => shearWallProgress = value; }
        public Progress JoistProgress { [MethodImpl(MethodImplOptions.NoInlining)] get => joistProgress; [MethodImpl(MethodImplOptions.NoInlining)] set => joistProgress = value; }

        /// <summary>
        /// Level matching uses exact double equality, which holds because each element's Step was
        /// assigned from the same values stored in WorkingOnSteps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Solid GetRoofSolid(double step)
        {
            var copy = new List<Solid>();
            Roof.Where(r => r.Step == step).ToList().ForEach(r => copy.Add(r.ToSolid()));
            var solid = SolidExtender.Booliean(copy, BooleanAction.Union, RoofProgress);
            return solid;
        }

        /// <summary>
        /// Unlike GetColumnsSolid, the column solids are returned one by one and are not unioned;
        /// the caller receives them as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Solid[] GetColumnExplodedSolid(double step)
        {
            var copy = new List<Solid>();
            Columns.Where(r => r.Step == step).ToList().ForEach(r => copy.Add(r.ToSolid()));
            return copy.ToArray();
        }

        /// <summary>
        /// Unions all columns of the level into one solid; Run subtracts the roof from the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Solid GetColumnsSolid(double step)
        {
            var copy = new List<Solid>();
            Columns.Where(r => r.Step == step).ToList().ForEach(r => copy.Add(r.ToSolid()));
            var solid = SolidExtender.Booliean(copy, BooleanAction.Union, ColumnsProgress);
            return solid;
        }

        /// <summary>
        /// Unions all walls of the level; Run later subtracts both the roof and the columns from
        /// the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Solid GetShearWallSolid(double step)
        {
            var copy = new List<Solid>();
            Walls.Where(r => r.Step == step).ToList().ForEach(r => copy.Add(r.ToSolid()));
            var solid = SolidExtender.Booliean(copy, BooleanAction.Union, ShearWallProgress);
            return solid;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public JoistPanel[] GetPanelsInStep(double step)
        {
            return JoistPanels.Where(j => j.Step == step).ToArray();
        }


        /// <summary>
        /// elevations are indices into Steps, so 0 means the lowest slab level above the base, not
        /// a Z value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Core Create(Model model, int[] elevations, Progress reportProgress)
        {
            // get concreteVolume data
            var concreteVolumeData = model.ConcreteVolumeData;

            // Sort out the lines based on their level
            Line[] linesColumn = concreteVolumeData["Column"].OfType<Line>().ToArray();
            // Beams and slab outlines are kept as lines and polylines; slab levels come only from
            // the start Z of the panel polylines.
            Line[] linesBeam = concreteVolumeData["Beam"].OfType<Line>().ToArray();
            Polyline[] arraySlab = concreteVolumeData["Panel"].OfType<Polyline>().ToArray();
            // Distinct slab Z values in ascending order.
            var levels = arraySlab.GroupBy(p => p.StartPoint.Z).Select(e => e.Key).OrderBy(e => e).ToArray();
            // The base level is the lowest column start Z; Min throws on an empty sequence, so at
            // least one column line is required.
            var first = linesColumn.Min(c => c.StartPoint.Z);
            // levels now holds the base level at index 0 followed by the slab levels. For example, a
            // base at 0 with slabs at 300 and 600 gives [0, 300, 600].
            var levelUnique = levels.ToList(); levelUnique.Insert(0, first); levels = levelUnique.ToArray();

            // Each wall gets a Tag with the level it belongs to. It is tagged with the upper level
            // of the first interval that contains its vertical span, or else with the first level
            // at or above its top. With levels [0, 300, 600], a wall from 0 to 300 is tagged 300
            // at i = 1, and a wall from 0 to 600 is tagged 600 at i = 2 through the second rule.
            PolygonMesh[] arrayWall = concreteVolumeData["Wall"].OfType<PolygonMesh>().ToArray();
            foreach (var wall in arrayWall)
            {
                for (int i = 1; i < levels.Length; i++)
                {
                    var level = levels[i];
                    var preLevel = levels[i - 1];
                    var coords = wall.XData.GetArray<Point>("SAZE_WALL_CENTCOORD");
                    var wlevel = ShearWall.GetLevel(coords);
                    if (wlevel.One >= preLevel && wlevel.Two <= level) wall.Tag = level;
                    if (wall.Tag == null && wlevel.Two <= level) wall.Tag = level;
                }
            }
            // Steps leave out the base level, so Steps[k] is the slab level at levels[k + 1].
            var copy = levels.ToList(); copy.RemoveAt(0);

            // create model;
            var model3D = new Core();
            model3D.Steps = copy.ToArray();
            model3D.ReportProgress = reportProgress;
            List<double> workedOnSteps = new List<double>();
            // An index at or past the end of Steps is skipped without error, so WorkingOnSteps can
            // be shorter than elevations.
            foreach (var elevationNumber in elevations)
            {
                if (model3D.Steps.Length > elevationNumber)
                {
                    var elevation = model3D.Steps.ElementAt(elevationNumber);
                    workedOnSteps.Add(elevation);
                }
            }
            model3D.WorkingOnSteps = workedOnSteps.ToArray();

            model3D.ReportProgress(new ProgressParameter() { Argument = "Reading steps data" });

            //// Read data for each level
            var voluminousElements = new List<RectangleElement>();
            var joistPanels = new List<JoistPanel>();
            var steps = levels.ToList();
            foreach (var step in workedOnSteps)
            {
                // The index comes from the full level list, which includes the base, so it is at
                // least 1 and levels[i - 1] is the level directly below.
                var i = steps.LastIndexOf(step);
                var lastStep = levels[i - 1];
                AutoCAD.DoEvents();
                var levelElements = new List<RectangleElement>();
                // A column belongs to the level its top reaches: the end Z must lie in (lastStep,
                // step]. With lastStep 0 and step 300, a column ending at 300 is included and one
                // ending at 0 is not.
                var lines = linesColumn.Where(c => c.EndPoint.Z > lastStep && c.EndPoint.Z <= step);
                foreach (var line in lines)
                {
                    var extendedData = line.XData["SAZE_SIZE_BH"];
                    if (extendedData != null)
                    {
                        // The size text is split on an uppercase X into breadth then height, so
                        // "300X500" gives breadth 300 and height 500; text that does not split
                        // into exactly two parts is skipped.
                        var breadthHeight = extendedData.ToString().Split('X');
                        if (breadthHeight.Length == 2)
                        {
                            var height = breadthHeight[1].ToDouble();
                            var breadth = breadthHeight[0].ToDouble();
                            var data = line.XData.Get<Point>("SAZE_LP_VN");
                            var verticalNormal = data.GetVector();
                            // Column takes height before breadth, while Beam below takes breadth
                            // before height; keep each argument order matching its own
                            // constructor.
                            var element = new Column(line, height, breadth, verticalNormal);
                            levelElements.Add(element);
                        }
                    }
                }


                var levelBeams = new List<RectangleElement>();
                // Beams need an end Z exactly equal to the level. lines now holds this level's
                // beams, and the framing search below reads that reassigned query.
                lines = linesBeam.Where(c => c.EndPoint.Z == step);
                foreach (var line in lines)
                {
                    var extendedData = line.XData["SAZE_SIZE_BH"];
                    if (extendedData != null)
                    {
                        var breadthHeight = extendedData.ToString().Split('X');
                        if (breadthHeight.Length == 2)
                        {
                            var height = breadthHeight[1].ToDouble();
                            var breadth = breadthHeight[0].ToDouble();
                            var info = new Beam(line, breadth, height);
                            levelBeams.Add(info);
                        }
                    }
                }

                var levelSlab = new List<RectangleElement>();
                var polylines = arraySlab.Where(c => c.StartPoint.Z == step);
                foreach (var p in polylines)
                {
                    // A deck depth takes precedence over a slab depth. A polyline with neither
                    // produces no Slab but can still produce a joist panel.
                    var dataSlab = p.XData["SAZE_DECK_SLABDEPTH"];
                    if (dataSlab == null) dataSlab = p.XData["SAZE_SLAB_SLABDEPTH"];
                    if (dataSlab != null)
                    {
                        var depth = dataSlab.ToDouble();
                        var info = new Slab(p, depth);
                        levelSlab.Add(info);
                    }
                    var jtype = p.XData.Get<string>("SAZE_DECK_TYPE");
                    // Only decks whose type is "FILLED" give a JoistPanel, and only when the chain
                    // of handles below leads to a non-empty framing list.
                    var jfilled = jtype == "FILLED";
                    if (jfilled)
                    {
                        var panel = new JoistPanel();
                        panel.Step = step;
                        panel.Panel = p.Copy();
                        panel.Width = p.XData.Get<double>("SAZE_DECK_RIBWIDTH");
                        panel.Depth = p.XData.Get<double>("SAZE_DECK_RIBDEPTH");
                        panel.Angle = p.XData.Get<double>("SAZE_JST_ANGLE").ToRadian();
                        panel.Spacing = p.XData.Get<double>("SAZE_DECK_RIBSPACING");
                        var dataShapeHandle = p.XData.Get<Handle>("SAZE_JST_handle");
                        if (dataShapeHandle != null)
                        {
                            // The deck's shape object lists, under SAZE_FR_EL, the handles of its
                            // framing members; the panel is added only when this list has entries.
                            var JstFractionHandles = dataShapeHandle.DBObject.XData.GetArray<Handle>("SAZE_FR_EL");
                            if (JstFractionHandles.Length > 0)
                            {
                                // Each panel segment gets one offset, in segment order. The offset
                                // is half the breadth of a framing beam overlapping that segment
                                // within a 0.1 tolerance, and 0 when no such beam exists. A beam
                                // sized "300X500" gives an offset of 150.
                                var panelSegments = p.Segments.ToArray();
                                var offsets = new List<double>();
                                var dataShapeHandles = JstFractionHandles.Select(h => h.ToString());
                                // Handles are compared by their string form, and the candidates
                                // are only the beams at this level, taken from the reassigned
                                // lines query.
                                var potentialFraming = lines.Where(b => dataShapeHandles.Contains(b.Handle.ToString()));
                                foreach (var segment in panelSegments)
                                {
                                    double offset = 0.0d;
                                    if (segment != null)
                                    {
                                        var framing = potentialFraming.FirstOrDefault(r => Extension.Overlap(r, segment as Line, new Tolerance(0.1, 0.1)));
                                        if (framing != null)
                                        {
                                            var extendedData = framing.XData["SAZE_SIZE_BH"];
                                            if (extendedData != null)
                                            {
                                                var breadthHeight = extendedData.ToString().Split('X');
                                                if (breadthHeight.Length == 2)
                                                {
                                                    var beam_width = breadthHeight[0].ToDouble();
                                                    offset = beam_width / 2.0d;
                                                }
                                            }
                                        }
                                    }
                                    offsets.Add(offset);
                                }
                                // The segments are used only to compute the offsets, so they are
                                // disposed once the offsets are collected.
                                panelSegments.Where(s => s != null).ToList().ForEach(s => s.Dispose());
                                panel.Offset = offsets.ToArray();
                                joistPanels.Add(panel);
                            }
                        }
                    }


                }

                var levelWalls = new List<RectangleElement>();
                // Uses the Tag values assigned in the wall pass before the level loop.
                var wallsAtStep = arrayWall.Where(w => w.Tag.ToDouble() == step);
                foreach (var wall in wallsAtStep)
                {
                    var extendedData = wall.XData["SAZE_WALL_THICKNESS"];
                    if (extendedData != null)
                    {
                        var data = wall.XData.GetArray<Point>("SAZE_WALL_CENTCOORD");
                        var depth = extendedData.ToDouble();
                        var info = new ShearWall(data, depth);
                        levelWalls.Add(info);
                    }
                }

                var allObjects = new List<RectangleElement>();
                allObjects.AddRange(levelElements);
                allObjects.AddRange(levelBeams);
                allObjects.AddRange(levelSlab);
                allObjects.AddRange(levelWalls);
                // Stamps the level on every element type gathered here; joist panels already
                // received theirs when they were created.
                allObjects.ForEach(e => e.Step = step);
                voluminousElements.AddRange(allObjects);
            }


            // The combined list is split back by runtime type into the per-category arrays that
            // the getters and Run read.
            model3D.Beams = voluminousElements.OfType<Beam>().ToArray();
            model3D.Columns = voluminousElements.OfType<Column>().ToArray();
            model3D.Slabs = voluminousElements.OfType<Slab>().ToArray();
            model3D.Walls = voluminousElements.OfType<ShearWall>().ToArray();
            model3D.JoistPanels = joistPanels.ToArray();

            return model3D;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VolumeResult[] Run()
        {
            var result = new List<VolumeResult>();
            foreach (var step in WorkingOnSteps)
            {
                AutoCAD.DoEvents();
                var info = new VolumeResult();
                info.Step = step;
                ReportProgress(new ProgressParameter() { Argument = "Calculating step " + step.ToString() + " floor volume" });
                // Without a roof solid, the column, wall and joist volumes are not computed for
                // this level.
                var roof = GetRoofSolid(step);
                if (roof != null)
                {
                    ReportProgress(new ProgressParameter() { Argument = "Calculating step " + step.ToString() + " columns volume" });

                    Solid explodedColumn = null;
                    var column = GetColumnsSolid(step);
                    if (column != null)
                    {
                        // A copy of the roof is subtracted, so roof stays available for the wall
                        // step, its own volume and drawing. After the subtraction, column holds
                        // only concrete outside the beams and slabs. For example, a 1.0 m³ column
                        // with 0.1 m³ inside a beam reports 0.9.
                        var clone = roof.Copy();
                        column.Booliean(BooleanAction.Subtract, clone);
                        info.Column = column.MassProperties.Volume;
                        // Kept so the wall step can remove column concrete and count column/wall
                        // overlaps under columns only.
                        explodedColumn = column.Copy();
                        clone.Dispose();
                    }

                    ReportProgress(new ProgressParameter() { Argument = "Calculating step " + step.ToString() + " shearwalls volume" });
                    Solid explodedShearWalls = null;
                    var wall = GetShearWallSolid(step);
                    if (wall != null)
                    {
                        {
                            // Walls lose the roof part first and then the column part, so Wall
                            // excludes concrete already counted under SlabBeam or Column.
                            var clone = roof.Copy();
                            wall.Booliean(BooleanAction.Subtract, clone);
                            clone.Dispose();
                        }
                        if (explodedColumn != null)
                        {
                            var clone = explodedColumn.Copy();
                            wall.Booliean(BooleanAction.Subtract, clone);
                            clone.Dispose();
                        }
                        explodedShearWalls = wall.Copy();


                        info.Wall = wall.MassProperties.Volume;
                    }
                    // Taken from the unioned roof, so beam and slab overlaps count once in
                    // SlabBeam.
                    info.SlabBeam = roof.MassProperties.Volume;

                    ReportProgress(new ProgressParameter() { Argument = "Calculating step " + step.ToString() + " joists volume" });
                    var joistPanels = GetPanelsInStep(step);
                    double vol = 0;
                    for (int i = 0; i < joistPanels.Length; i++)
                    {
                        var joistPanel = joistPanels[i];
                        // Argument carries the panel being measured, and Count and Current let the
                        // listener show how far the loop has progressed. This callback is
                        // optional.
                        JoistProgress?.Invoke(new ProgressParameter() { Argument = joistPanel, Count = joistPanels.Length, Current = i });
                        vol += joistPanel.GetJoistsVolume();
                        AutoCAD.DoEvents();
                    }
                    info.Joist = vol;

                    AutoCAD.Editor.UpdateScreen();

                    if (roof != null)
                    {
                        // The roof is drawn magenta, columns yellow and walls green. Each drawn
                        // solid is the one after subtraction, tagged so Erase3DObjects can find
                        // it.
                        roof.Color = Color.Magenta;
                        roof.XData[ConcereteVolume3DXdata] = true;
                        roof.Draw();
                    }
                    if (column != null)
                    {
                        column.Color = Color.Yellow;
                        column.XData[ConcereteVolume3DXdata] = true;
                        column.Draw();
                    }
                    if (wall != null)
                    {
                        wall.Color = Color.Green;
                        wall.XData[ConcereteVolume3DXdata] = true;
                        wall.Draw();
                    }
                    AutoCAD.Editor.UpdateScreen();

                    // These copies existed only as subtraction operands and are not drawn.
                    if (explodedColumn != null) explodedColumn.Dispose();

                    if (explodedShearWalls != null) explodedShearWalls.Dispose();

                }
                result.Add(info);
            }
            return result.ToArray();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Erase3DObjects()
        {
            DBObject[] solids = AutoCAD.Editor.SelectByXData(ConcereteVolume3DXdata);
            solids.OfType<Entity>().Erase();
            AutoCAD.Editor.UpdateScreen();
        }
    }
}
