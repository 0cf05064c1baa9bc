/*
 * Builds the shell part of the in-memory building from exported analysis tables: slab area
 * sections, floors and walls with their corner nodes per story, and then per-area sections, local
 * axis angles, property modifiers and uniform loads. Each Fill method reads one table through
 * GetTable and branches on Source, because the eSource layouts name and arrange their columns
 * differently. Objects are matched by name or label in Building.Materials, Building.AreaSections,
 * Building.Stories and Building.LoadPatterns, so those collections and the nodes must be filled
 * first. The connectivity methods create the floors and walls that the assignment and load methods
 * later look up by label, and load sets must exist before they are assigned.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using BuildingModel.Loads;
using BuildingModel.Structure;
using Exception = System.Exception;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        /// <summary>
        /// Turns each slab section row into an area section in Building.AreaSections. For
        /// eSource.Sap the rows become WallSlabSection objects with separate membrane and bending
        /// thicknesses. Other sources give Slab objects with one thickness, a one-way flag and,
        /// depending on the source, property modifiers or rebar materials. The material is looked
        /// up by name, so materials must already be loaded; an unknown name leaves Material null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillShellSectionsSlab()
        {
            // Data is asserted non-null, so GetTable must return a loaded table for the current
            // source.
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.ShellSectionsSlab)
                .Data!
                .AsEnumerable();

            if (Source == eSource.Sap)
            {
                foreach (DataRow row in rows)
                {
                    string? sectionName = row.GetValue<string>("Section");
                    string materialName = row.GetValue<string>("Material")!;
                    double thickness = row.GetValue<double>("Thickness");
                    double bendingThickness = row.GetValue<double>("BendThick");
                    eSlabModelingType slabModelingType =
                        EnumMapper.MapSlabModelingType(row.GetValue<string>("AreaType"));

                    // One section is made per row with no merging, so a repeated section name
                    // yields two entries in Building.AreaSections.
                    BuildingModel.Section.WallSlabSection section = new BuildingModel.Section.WallSlabSection();
                    section.Name = sectionName!;
                    section.Material = Building.Materials.Find(m => m.Name == materialName);
                    section.BendingThickness = bendingThickness;
                    section.MembraneThickness = thickness;
                    section.Type = slabModelingType;
                    Building.AreaSections.Add(section);
                }
            }
            else
            {
                foreach (DataRow row in rows)
                {
                    // Several candidate column names are passed where the same value appears under
                    // different headers, such as "SlabThick" and "Slab Thickness".
                    string? sectionName = row.GetValue<string>("Name", "Section");
                    string materialName = row.GetValue<string>("Material")!;
                    eSlabModelingType slabModelingType =
                        EnumMapper.MapSlabModelingType(row.GetValue<string>("AnalType", "Type", "Modeling Type"));
                    double thickness = row.GetValue<double>("SlabThick", "Slab Thickness");
                    bool oneWay = row.GetValue<bool>("OneWayLoad", "One Way Load Distribution?");
                    double f11Mod = row.GetValue<double>("f11Mod", "F11MOD", "f11 Modifier");
                    double f22Mod = row.GetValue<double>("f22Mod", "F22MOD", "f22 Modifier");
                    double f12Mod = row.GetValue<double>("f12Mod", "F12MOD", "f12 Modifier");
                    double m11Mod = row.GetValue<double>("m11Mod", "M11MOD", "m11 Modifier");
                    double m22Mod = row.GetValue<double>("m22Mod", "M22MOD", "m22 Modifier");
                    double m12Mod = row.GetValue<double>("m12Mod", "M12MOD", "m12 Modifier");
                    double v13Mod = row.GetValue<double>("v13Mod", "V13MOD", "v13 Modifier");
                    double v23Mod = row.GetValue<double>("v23Mod", "V23MOD", "v23 Modifier");
                    double mMod = row.GetValue<double>("MMod", "MMOD", "Mass Modifier");
                    double wMod = row.GetValue<double>("WMod", "WMOD", "Weight Modifier");
                    // MembThick is read for every non-Sap row but used only when Source is
                    // eSource.Etabs9.
                    double membBending = row.GetValue<double>("MembThick");

                    // For eSource.Etabs9 the thickness comes from the MembThick column, replacing
                    // the value read from SlabThick.
                    if (Source == eSource.Etabs9)
                    {
                        thickness = membBending;
                    }

                    BuildingModel.Section.Slab slab = new BuildingModel.Section.Slab();
                    slab.ModelingType = slabModelingType;
                    slab.Name = sectionName;
                    slab.Material = Building.Materials.Find(m => m.Name == materialName);
                    slab.Thickness = thickness;
                    slab.OneWay = oneWay;
                    // Modifiers are attached only for eSource.EtabsAfter2018; for the other
                    // sources the ten values read above are discarded and PropertyModifiers is not
                    // set here.
                    if (Source == eSource.EtabsAfter2018)
                    {
                        slab.PropertyModifiers = new sAreaPropertyModifiers
                        {
                            F11 = f11Mod,
                            F12 = f12Mod,
                            F22 = f22Mod,
                            M11 = m11Mod,
                            M12 = m12Mod,
                            M22 = m22Mod,
                            V13 = v13Mod,
                            V23 = v23Mod,
                            Mass = mMod,
                            Weight = wMod
                        };
                    }

                    // Both rebar materials reuse the slab's own material name; the as cast leaves
                    // them null unless that material is a Rebar.
                    if (Source == eSource.Etabs9)
                    {
                        slab.LongitudinalRebarMaterial = Building.Materials.Find(m => m.Name == materialName) as BuildingModel.Material.Rebar;
                        slab.ConfinementRebarMaterial =
                            Building.Materials.Find(m => m.Name == materialName) as BuildingModel.Material.Rebar;
                    }

                    Building.AreaSections.Add(slab);
                }
            }
        }

        /// <summary>
        /// Creates floors on stories and attaches their corner nodes, with one branch per source
        /// layout. eSource.Etabs9 rows carry only a label, so the floor goes on every story whose
        /// shell assignment rows list that label. The newer layouts name the story in each row.
        /// eSource.Sap rows go on the story named by ViewReactionsNonTypical._currentStory. Nodes
        /// must already be loaded, since corners are resolved by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillFloorConnectivity()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.FloorConnectivity)
                .Data!
                .AsEnumerable();

            // The shell assignments table is used only by the eSource.Etabs9 branch, to find which
            // stories a floor label belongs to.
            EnumerableRowCollection<DataRow> shellAssignmentsRows = GetTable(eTable.ShellAssignmentsSummary)
                .Data!
                .AsEnumerable();

            // Carry-forward values for the newer layouts, where a blank Story or Label cell takes
            // the last non-blank value above it.
            string lastStoryName = "";
            string lastLabel = "";
            foreach (DataRow row in rows)
            {
                if (Source == eSource.Etabs9)
                {
                    string? label = row.GetValue<string>("Floor");
                    string? n1 = row.GetValue<string>("PointN1");
                    string? n2 = row.GetValue<string>("PointN2");
                    string? n3 = row.GetValue<string>("PointN3");
                    string? n4 = row.GetValue<string>("PointN4");

                    foreach (Story story in Building.Stories)
                    {
                        // Counts assignment rows whose Story and Label both match; the whole table
                        // is rescanned for each pair of floor row and story.
                        int rowCount = shellAssignmentsRows
                            .Count(r =>
                                r.GetValue<string>("Story") == story.Name &&
                                r.GetValue<string>("Label") == label
                            );
                        
                        // A story with no assignment for this label gets no floor, so a label
                        // assigned on three stories yields three floors, one per story.
                        if (rowCount == 0)continue;

                        Floor floor;
                        // An existing floor with this label on the story is reused, so a second
                        // row with the same label appends its nodes to that floor.
                        if (story.Floors.Exists(s => s.Label == label))
                        {
                            floor = story.Floors.Find(s => s.Label == label)!;
                        }
                        else
                        {
                            floor = new Floor
                            {
                                Label = label
                            };
                            story.Floors.Add(floor);
                        }

                        // Each corner is resolved with FindNodeFromStoryToBase for this story;
                        // corners that resolve to null are skipped, so an area whose fourth point
                        // resolves to nothing gets three nodes.
                        BuildingModel.Structure.Node? nn1 = Building.FindNodeFromStoryToBase(story, n1);
                        if (nn1 != null)
                        {
                            floor.Nodes.Add(nn1);
                        }

                        BuildingModel.Structure.Node? nn2 = Building.FindNodeFromStoryToBase(story, n2);
                        if (nn2 != null)
                        {
                            floor.Nodes.Add(nn2);
                        }

                        BuildingModel.Structure.Node? nn3 = Building.FindNodeFromStoryToBase(story, n3);
                        if (nn3 != null)
                        {
                            floor.Nodes.Add(nn3);
                        }

                        BuildingModel.Structure.Node? nn4 = Building.FindNodeFromStoryToBase(story, n4);
                        if (nn4 != null)
                        {
                            floor.Nodes.Add(nn4);
                        }
                    }
                }
                else if (Source == eSource.EtabsBefore2017 || Source == eSource.EtabsAfter2018)
                {
                    string? storyName = row.GetValue<string>("Story");
                    string? label = row.GetValue<string>("Label", "FloorBay");
                    string? uniqueName = row.GetValue<string>("UniqueName");
                    string? points = row.GetValue<string>("Points");
                    double area = row.GetValue<double>("Area");
                    string? uniquePoints = row.GetValue<string>("UniquePts");
                    string? unique1 = row.GetValue<string>("UniquePt1");
                    string? unique2 = row.GetValue<string>("UniquePt2");
                    string? unique3 = row.GetValue<string>("UniquePt3");
                    string? unique4 = row.GetValue<string>("UniquePt4");

                    // Example: rows ("L3","F1"), ("","F2"), ("","") resolve to L3/F1, L3/F2 and
                    // L3/F2. A null cell is not blank: it stays null and resets the carried value
                    // to empty.
                    if (storyName == "")
                    {
                        storyName = lastStoryName;
                    }
                    else
                    {
                        lastStoryName = storyName ?? "";
                    }

                    if (label == "")
                    {
                        label = lastLabel;
                    }
                    else
                    {
                        lastLabel = label ?? "";
                    }

                    // The story must exist in Building.Stories; the null-forgiving operator only
                    // silences the compiler, and a null story throws on the next line.
                    Story story = Building.Stories.Find(s =>
                        s.Name == storyName)!;

                    // Floors are keyed by label within the story; AreaByEtabs is set only when a
                    // floor is created, so later rows with the same label keep the first row's
                    // area.
                    Floor? floor = story.Floors.Find(f => f.Label == label);
                    if (floor == null)
                    {
                        floor = new Floor
                        {
                            Label = label,
                            AreaByEtabs = area
                        };
                        story.Floors.Add(floor);
                    }

                    // Corner names come from Points, else UniquePts, else the four UniquePt
                    // columns; lists are split on semicolons and each name trimmed, so "12; 13;14"
                    // gives joints 12, 13 and 14.
                    string[] floorPoints;
                    if (!string.IsNullOrWhiteSpace(points))
                    {
                        floorPoints = points.Split(';');
                    }
                    else if (!string.IsNullOrWhiteSpace(uniquePoints))
                    {
                        floorPoints = uniquePoints.Split(';');
                    }
                    else
                    {
                        floorPoints = new[]{unique1, unique2, unique3, unique4}!;
                    }

                    // Nodes are searched by name across all stories, not only this one; names that
                    // match nothing are skipped.
                    foreach (string jointName in floorPoints)
                    {
                        Node? sNode = Building.FindNodeFromStories(jointName.Trim());
                        if (sNode != null)
                        {
                            floor.Nodes.Add(sNode);
                        }
                    }
                }
                else if (Source == eSource.Sap)
                {
                    // In this layout the area name serves as the floor label and AreaArea supplies
                    // the area value.
                    string? label = row.GetValue<string>("Area");
                    string? jointName1 = row.GetValue<string>("Joint1");
                    string? jointName2 = row.GetValue<string>("Joint2");
                    string? jointName3 = row.GetValue<string>("Joint3");
                    string? jointName4 = row.GetValue<string>("Joint4");
                    double area = row.GetValue<double>("AreaArea");

                    Node? node = Building.Nodes.Find(n => n.Label == jointName1);

                    // Every Sap floor goes on the story named by the static
                    // ViewReactionsNonTypical._currentStory, which must name an existing story
                    // before this runs.
                    Story story = Building.Stories.Find(s => s.Name == ViewReactionsNonTypical._currentStory);

                    Node? node1 = Building.FindNodeFromStoryToBase(story, jointName1);
                    Node? node2 = Building.FindNodeFromStoryToBase(story, jointName2);
                    Node? node3 = Building.FindNodeFromStoryToBase(story, jointName3);
                    Node? node4 = Building.FindNodeFromStoryToBase(story, jointName4);

                    Floor floor;

                    // A floor on the story with the same PropertyIndex as the node labelled Joint1
                    // is reused. Otherwise a new floor is made only when the first three corners
                    // share one Z coordinate, that is, when the area is horizontal.
                    if (story.Floors.Exists(s => s.PropertyIndex == node!.PropertyIndex))
                    {
                        floor = story.Floors.Find(s => s.PropertyIndex == node!.PropertyIndex);
                    }
                    else if (node1?.LocZ == node2?.LocZ && node2?.LocZ == node3?.LocZ)
                    {
                        floor = new Floor
                        {
                            Label = label
                        };
                    }
                    else
                    {
                        // Sloped or vertical areas are skipped here; FillWallConnectivity turns
                        // them into walls.
                        continue;
                    }

                    if (node1 != null)
                    {
                        floor.Nodes.Add(node1);
                    }

                    if (node2 != null)
                    {
                        floor.Nodes.Add(node2);
                    }

                    if (node3 != null)
                    {
                        floor.Nodes.Add(node3);
                    }

                    if (node4 != null)
                    {
                        floor.Nodes.Add(node4);
                    }

                    // The area value is overwritten on every row, so a reused floor ends with the
                    // area of the last row matched to it.
                    floor.AreaByEtabs = area;

                    // The floor is attached only if it is not already on the story and no floor
                    // with this label is there, so a reused floor is not added twice.
                    if (!story.Floors.Contains(floor) && !story.Floors.Exists(s => s.Label == label))
                    {
                        story.Floors.Add(floor);
                    }
                }
            }
        }

        /// <summary>
        /// Creates walls on stories and attaches their corner nodes, using the same three source
        /// layouts as FillFloorConnectivity. Unlike floors, the newer layouts create a new Wall for
        /// every row with no lookup by label and no carry-forward of blank cells. The eSource.Sap
        /// branch accepts only areas whose first three corners do not share a Z coordinate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillWallConnectivity()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.WallConnectivity)
                .Data!
                .AsEnumerable();

            EnumerableRowCollection<DataRow> shellAssignmentsRows = GetTable(eTable.ShellAssignmentsSummary)
                .Data!
                .AsEnumerable();

            foreach (DataRow row in rows)
            {
                if (Source == eSource.Etabs9)
                {
                    string? label = row.GetValue<string>("Wall");
                    string? p1 = row.GetValue<string>("Point1");
                    string? p2 = row.GetValue<string>("Point2");
                    string? p3 = row.GetValue<string>("Point3");
                    string? p4 = row.GetValue<string>("Point4");

                    // As for floors, a wall label is placed on each story whose assignment rows
                    // list it, and an existing wall with that label on the story is reused.
                    foreach (Story story in Building.Stories)
                    {
                        int rowCount = shellAssignmentsRows
                            .Count(r =>
                                r.GetValue<string>("Story") == story.Name &&
                                r.GetValue<string>("Label") == label
                            );
                        
                        if (rowCount == 0)continue;

                        Wall wall;
                        if (story.Walls.Exists(s => s.Label == label))
                        {
                            wall = story.Walls.Find(s => s.Label == label)!;
                        }
                        else
                        {
                            wall = new Wall
                            {
                                Label = label
                            };
                            story.Walls.Add(wall);
                        }

                        // All four corners are resolved before any is added; corners that resolve
                        // to null are left out of the wall.
                        BuildingModel.Structure.Node? np1 = Building.FindNodeFromStoryToBase(story, p1);
                        BuildingModel.Structure.Node? np2 = Building.FindNodeFromStoryToBase(story, p2);
                        BuildingModel.Structure.Node? np3 = Building.FindNodeFromStoryToBase(story, p3);
                        BuildingModel.Structure.Node? np4 = Building.FindNodeFromStoryToBase(story, p4);

                        if (np1 != null)
                        {
                            wall.Nodes.Add(np1);
                        }

                        if (np2 != null)
                        {
                            wall.Nodes.Add(np2);
                        }

                        if (np3 != null)
                        {
                            wall.Nodes.Add(np3);
                        }

                        if (np4 != null)
                        {
                            wall.Nodes.Add(np4);
                        }
                    }
                }
                else if (Source == eSource.EtabsBefore2017 || Source == eSource.EtabsAfter2018)
                {
                    string? storyName = row.GetValue<string>("Story");
                    string? label = row.GetValue<string>("Label", "WallBay");
                    string? uniqueName = row.GetValue<string>("UniqueName");
                    string? points = row.GetValue<string>("Points");
                    string? uniquePoints = row.GetValue<string>("UniquePts");
                    string? unique1 = row.GetValue<string>("UniquePt1");
                    string? unique2 = row.GetValue<string>("UniquePt2");
                    string? unique3 = row.GetValue<string>("UniquePt3");
                    string? unique4 = row.GetValue<string>("UniquePt4");

                    // The named story must exist, or story.Walls.Add below throws on the null
                    // story.
                    Story story = Building.Stories.Find(s =>
                        s.Name == storyName)!;

                    // Two rows with the same label on one story produce two separate walls.
                    Wall wall = new Wall
                    {
                        Label = label
                    };

                    string[] wallPoints;
                    if (!string.IsNullOrWhiteSpace(points))
                    {
                        wallPoints = points.Split(';');
                    }
                    else if (!string.IsNullOrWhiteSpace(uniquePoints))
                    {
                        wallPoints = uniquePoints.Split(';');
                    }
                    else
                    {
                        wallPoints = new[]{unique1, unique2, unique3, unique4}!;
                    }

                    // Exactly the first four entries are used, so the point list must hold at
                    // least four; points beyond the fourth are ignored.
                    Node? np1 = Building.FindNodeFromStories(wallPoints[0].Trim());
                    Node? np2 = Building.FindNodeFromStories(wallPoints[1].Trim());
                    Node? np3 = Building.FindNodeFromStories(wallPoints[2].Trim());
                    Node? np4 = Building.FindNodeFromStories(wallPoints[3].Trim());

                    if (np1 != null)
                    {
                        wall.Nodes.Add(np1);
                    }

                    if (np2 != null)
                    {
                        wall.Nodes.Add(np2);
                    }

                    if (np3 != null)
                    {
                        wall.Nodes.Add(np3);
                    }

                    if (np4 != null)
                    {
                        wall.Nodes.Add(np4);
                    }

                    // The wall is added even if none of its nodes resolved.
                    story.Walls.Add(wall);
                }
                else if (Source == eSource.Sap)
                {
                    string? label = row.GetValue<string>("Area");
                    string? jointName1 = row.GetValue<string>("Joint1");
                    string? jointName2 = row.GetValue<string>("Joint2");
                    string? jointName3 = row.GetValue<string>("Joint3");
                    string? jointName4 = row.GetValue<string>("Joint4");

                    Node? node = Building.Nodes.Find(n => n.Label == jointName3);

                    Story story = Building.Stories.Find(s => s.Name == ViewReactionsNonTypical._currentStory);

                    Node? node1 = Building.FindNodeFromStoryToBase(story, jointName1);
                    Node? node2 = Building.FindNodeFromStoryToBase(story, jointName2);
                    Node? node3 = Building.FindNodeFromStoryToBase(story, jointName3);
                    Node? node4 = Building.FindNodeFromStoryToBase(story, jointName4);

                    // The first three corners are needed for the orientation test, so an area
                    // missing any of them is skipped; the fourth may be absent for a triangle.
                    if (node1 == null || node2 == null || node3 == null)
                    {
                        continue;
                    }

                    //Check is the Z coordinates are equal
                    if (node1.LocZ == node2.LocZ && node2.LocZ == node3.LocZ)
                    {
                        // Equal Z on the first three corners marks a horizontal area, which
                        // FillFloorConnectivity handles. Example: corners at Z 0, 0 and 3 give a
                        // wall, while corners at 3, 3 and 3 are skipped.
                        continue;
                    }

                    Wall wall = new Wall
                    {
                        Label = label
                    };

                    if (node1 != null)
                    {
                        wall.Nodes.Add(node1);
                    }

                    if (node2 != null)
                    {
                        wall.Nodes.Add(node2);
                    }

                    if (node3 != null)
                    {
                        wall.Nodes.Add(node3);
                    }

                    if (node4 != null)
                    {
                        wall.Nodes.Add(node4);
                    }

                    story.Walls.Add(wall);
                }
            }
        }

        /// <summary>
        /// Assigns sections and local axis angles to the floors and walls made by the connectivity
        /// methods, so it must run after them and after the area sections are loaded. For
        /// eSource.Sap it reads two tables through _sap, one for angles and one for sections, and
        /// finds each area with FindStoryByArea and FindAreaByLabel. Other sources read one summary
        /// table that also carries pier and spandrel names for walls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillShellAssignmentsSummary()
        {
            if (Source == eSource.Sap)
            {
                var axisRows = _sap.AreaLocalAxesAssignments1Typical.Data!.AsEnumerable();

                foreach (var row in axisRows)
                {
                    string? label = row.GetValue<string>("Area");
                    double angle = row.GetValue<double>("Angle");

                    // An empty story name is passed because these rows carry no story column; only
                    // the area label identifies the area.
                    var story = FindStoryByArea("", label);
                    var area = story.FindAreaByLabel(label);
                    area.LocalAxisAngle = angle;
                }
                    
                // Search the sections per story
               var secRows = _sap.AreaSectionAssignments.Data!.AsEnumerable();

               foreach (var row in secRows)
               {
                   string? label = row.GetValue<string>("Area");
                   string? sectionName = row.GetValue<string>("Section");

                   var story = FindStoryByArea("", label);
                   var area = story.FindAreaByLabel(label);
                   // A section name missing from Building.AreaSections leaves the area's Section
                   // null.
                   var section = Building.AreaSections.Find(s => s.Name == sectionName);
                   area.Section = section;
               }
            }
            else
            {
                EnumerableRowCollection<DataRow> rows = GetTable(eTable.ShellAssignmentsSummary)
                    .Data!
                    .AsEnumerable();

                foreach (DataRow row in rows)
                {
                    string? storyName = row.GetValue<string>("Story");
                    string? label = row.GetValue<string>("Label", "Area");
                    string? uniqueName = row.GetValue<string>("UniqueName");
                    string? sectionName = row.GetValue<string>("Section", "Section Property");
                    // The Diaphragm column is read and discarded.
                    string? _ = row.GetValue<string>("Diaphragm");
                    double axisAngle = row.GetValue<double>("AxisAngle", "Axis Angle");
                    string? pier = row.GetValue<string>("Pier");
                    string? spandrel = row.GetValue<string>("Spandrel");

                    Story story = Building.Stories.Find(s => s.Name == storyName)!;

                    BuildingModel.Section.IAreaSection? section = Building.AreaSections.Find(s => s.Name == sectionName);

                    // Walls are searched first; a label found among the story's walls is never
                    // looked up among its floors.
                    Wall? swall = story.Walls.Find(w => w.Label == label);

                    if (swall != null)
                    {
                        swall.UniqueName = uniqueName;
                        swall.Section = section;
                        swall.LocalAxisAngle = axisAngle;
                        swall.Pier = pier;
                        swall.Spandrel = spandrel;
                    }
                    else
                    {
                        // A label that matches neither a wall nor a floor on the story is skipped
                        // without error.
                        Floor? floor = story.Floors.Find(f => f.Label == label);
                        if (floor == null)
                        {
                            continue;
                        }

                        floor.UniqueName = uniqueName;
                        floor.Section = section;
                        floor.LocalAxisAngle = axisAngle;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the ten modifier factors of each row into a new sAreaPropertyModifiers assigned
        /// to the matching area, so a later row for the same area replaces an earlier one. The area
        /// is found with FindStoryByArea and FindAreaByLabel from the row's story and label, and it
        /// is used without a null check, so it must already exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillShellAssignmentsPropertyModifiers()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.ShellAssignmentsPropertyModifiers)
                .Data!
                .AsEnumerable();

            foreach (DataRow row in rows)
            {
                string? story = row.GetValue<string>("Story");
                string? label = row.GetValue<string>("Label", "Area");
                string? uniqueName = row.GetValue<string>("UniqueName");
                double f11 = row.GetValue<double>("f11");
                double f12 = row.GetValue<double>("f12");
                double f22 = row.GetValue<double>("f22");
                double m11 = row.GetValue<double>("m11");
                double m12 = row.GetValue<double>("m12");
                double m22 = row.GetValue<double>("m22");
                double v13 = row.GetValue<double>("v13");
                double v23 = row.GetValue<double>("v23");
                // Mass and weight each accept two header names; the other factors use one
                // lowercase name.
                double mass = row.GetValue<double>("Mass", "MassMod");
                double weight = row.GetValue<double>("Weight", "WeightMod");

                Story okStory = FindStoryByArea(story, label);
                var area = okStory.FindAreaByLabel(label);

                sAreaPropertyModifiers areaPropertyModifiers = new sAreaPropertyModifiers
                {
                    F11 = f11,
                    F12 = f12,
                    F22 = f22,
                    M11 = m11,
                    M12 = m12,
                    M22 = m22,
                    V13 = v13,
                    V23 = v23,
                    Mass = mass,
                    Weight = weight
                };

                area.PropertyModifiers = areaPropertyModifiers;
            }
        }

        /// <summary>
        /// Collects named uniform load sets, each mapping load patterns to a load value. A row with
        /// a new set name creates the set, and a row naming a pattern already in the set adds to
        /// its value, so rows (S1, Dead, 2.0) and (S1, Dead, 1.5) give S1 a Dead load of 3.5.
        /// Patterns are looked up in Building.LoadPatterns, so they must be loaded first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillShellUniformLoadSet()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.ShellLoadsUniformLoadSets)
                .Data!
                .AsEnumerable();

            foreach (DataRow row in rows)
            {
                string? name = row.GetValue<string>("LoadSet", "Name");
                string? loadPatName = row.GetValue<string>("LoadPat", "Load Pattern");
                double load = row.GetValue<double>("Load", "Load Value");

                var uniformLoadSet = Building.ShellUniformLoadSets.Find(l => l.Name == name);
                if (uniformLoadSet == null)
                {
                    uniformLoadSet = new ShellUniformLoadSet
                    {
                        Name = name
                    };
                    Building.ShellUniformLoadSets.Add(uniformLoadSet);
                }

                // The pattern object, not its name, is the key, so rows that resolve to the same
                // pattern sum into one entry.
                ILoadPattern? loadPat = Building.LoadPatterns.Find(l => l.Name == loadPatName);

                if (uniformLoadSet.LoadPatterns.ContainsKey(loadPat))
                {
                    uniformLoadSet.LoadPatterns[loadPat] += load;
                }
                else
                {
                    uniformLoadSet.LoadPatterns.Add(loadPat, load);
                }
            }
        }

        /// <summary>
        /// Points each area at its uniform load set by name. FillShellUniformLoadSet must run
        /// first, or UniformLoadSet is set to null. The story comes straight from the row's Story
        /// column rather than FindStoryByArea, so the named story must exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillShellUniformLoadSetAssignment()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.ShellLoadsUniformLoadSetsAssignments)
                .Data!
                .AsEnumerable();

            foreach (DataRow row in rows)
            {
                string? story = row.GetValue<string>("Story");
                string? label = row.GetValue<string>("Label");
                string? uniqueName = row.GetValue<string>("UniqueName");
                string? loadSetName = row.GetValue<string>("LoadSet", "Load Set");

                var storyObj = Building.Stories.Find(m => m.Name == story);
                var area = storyObj.FindAreaByLabel(label);
                var uniformLoadSet = Building.ShellUniformLoadSets.Find(u => u.Name == loadSetName);

                area.UniformLoadSet = uniformLoadSet;
            }
        }

        /// <summary>
        /// Appends one AreaUniformLoad per row to the matching area's UniformLoads. Unlike
        /// FillShellUniformLoadSet, repeated rows for the same area and pattern stay separate loads
        /// instead of being summed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillShellLoadsUniform()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.ShellLoadsUniform)
                .Data!
                .AsEnumerable();

            foreach (DataRow row in rows)
            {
                string? story = row.GetValue<string>("Story");
                string? label = row.GetValue<string>("Label", "Area");
                // The last candidate puts the table's own name in front of "Load Pattern",
                // matching headers that include it.
                string? loadPatName = row.GetValue<string>(
                    "LoadPat",
                    "Case",
                    "Load Pattern",
                    row.Table.TableName + "Load Pattern"
                );

                string? dir = row.GetValue<string>("Direction", "Dir");
                eLoadDirection dirMap = EnumMapper.MapLoadDirection(dir);

                double load = row.GetValue<double>(
                    "Load",
                    "LoadPerArea",
                    "UnifLoad",
                    "Load Value",
                    row.Table.TableName + "Load Value"
                );

                Story okStory = FindStoryByArea(story, label);
                var area = okStory.FindAreaByLabel(label);
                BuildingModel.LoadAssign.AreaUniformLoad uniformLoad = new BuildingModel.LoadAssign.AreaUniformLoad();
                uniformLoad.Direction = dirMap;
                // An unknown pattern name leaves LoadPattern null, but the load is still added to
                // the area.
                uniformLoad.LoadPattern = Building.LoadPatterns.Find(l => l.Name == loadPatName);
                uniformLoad.LoadPerArea = load;

                area.UniformLoads.Add(uniformLoad);
            }
        }
    }
}
