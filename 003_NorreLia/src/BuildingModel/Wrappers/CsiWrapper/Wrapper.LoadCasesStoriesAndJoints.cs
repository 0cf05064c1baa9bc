/*
 * Reads CSI analysis tables, fetched through GetTable and switched on the Source field, into the
 * Building model. It covers modal and response spectrum load cases, stories, joints with their
 * diaphragms, restraints and point loads, and rectangular concrete beam sections. Objects are
 * linked to earlier ones by name through List.Find, which returns the first match or null, so call
 * order matters. Nodes must exist before SAP stories are inferred, and stories before joint
 * copies, assignments and loads. Response spectrum cases must exist before damping is applied, and
 * functions, patterns, diaphragms and materials must be loaded before anything refers to them.
 */
using BuildingModel.RebarPattern;
using BuildingModel.Section;
using System;
using System.Collections.Generic;
using System.Linq;
using BuildingModel.Structure;
using System.Data;
using BuildingModel.LoadAssign;
using BuildingModel.Loads;
using BuildingModel.Extensions;
using BuildingModel.Material;
using BuildingModel.Assignments;
using ETABSv1;
using Rebar = BuildingModel.Material.Rebar;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        // ==========================================================================================
        // Load cases

        private void FillLoadCaseModalEigen()
        {
            // lets get the data
            DataTable table = GetTable(eTable.LoadCaseModalEigen).Data;
            // Each row becomes a new Modal case appended to Building.LoadCases without checking
            // for an existing case of that name, and later lookups by name return the first match.
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            // now we can loop over all rows in the data
            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string name = dataRow.GetValue<string>("Name");
                string nonlinearCase = dataRow.GetValue<string>("Nonlinear Case");
                int maxModes = dataRow.GetValue<int>("Max Modes");
                int minModes = dataRow.GetValue<int>("Min Modes");
                double freqShift = dataRow.GetValue<double>("Freq Shift");
                double cutOff = dataRow.GetValue<double>("Cutoff Freq");
                double convergenceTol = dataRow.GetValue<double>("Convergence Tol");
                bool autoShift = dataRow.GetValue<bool>("Auto Shift?");

                // lets build our modal model
                Modal modal = new Modal();
                modal.Name = name;
                this.Building.LoadCases.Add(modal);
                // The initial condition comes from the row's "Nonlinear Case" text, mapped by
                // EnumMapper.
                modal.InitialCondition = EnumMapper.MapLoadCaseInitialCondition(nonlinearCase);

                modal.MaxModes = maxModes;
                modal.MinModes = minModes;
                modal.EigenShiftFrequency = freqShift;
                modal.EigenCutoff = cutOff;
                modal.EigenTolerance = convergenceTol;
                modal.AllowAutoFrequencyShift = autoShift;
                // Only the eigen reader sets the shift, cutoff, tolerance and auto-shift values;
                // Ritz cases keep whatever Modal starts with.
                modal.ModalCaseType = eModalCaseType.Eigen;
            }
        }

        /// <summary>
        /// Reads the Ritz modal table like the eigen reader, but takes only the mode counts and
        /// initial condition, then marks the case type as Ritz.
        /// </summary>
        private void FillLoadCaseModalRitz()
        {
            // lets get the data
            DataTable table = GetTable(eTable.LoadCaseModalRitz).Data;
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            // now we can loop over all rows in the data
            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string name = dataRow.GetValue<string>("Name");
                string nonlinearCase = dataRow.GetValue<string>("Nonlinear Case");
                int maxModes = dataRow.GetValue<int>("Max Modes");
                int minModes = dataRow.GetValue<int>("Min Modes");

                // lets build our modal model
                Modal modal = new Modal();
                modal.Name = name;
                this.Building.LoadCases.Add(modal);
                modal.InitialCondition = EnumMapper.MapLoadCaseInitialCondition(nonlinearCase);

                modal.MaxModes = maxModes;
                modal.MinModes = minModes;
                modal.ModalCaseType = eModalCaseType.Ritz;
            }
        }

        /// <summary>
        /// Copies constant damping from the modal damping table onto response spectrum cases that
        /// already exist, so it has an effect only after FillLoadCaseResponseSpectrum has created
        /// them. Rows naming no case, or a case of another type, are skipped.
        /// </summary>
        private void FillLoadCaseModalDamping()
        {
            // lets get the data
            DataTable table = GetTable(eTable.LoadCaseModalDamping).Data;
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            // now we can loop over all rows in the data
            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string name = dataRow.GetValue<string>("Name");
                string damping = dataRow.GetValue<string>("Damping Type");
                double constant = dataRow.GetValue<double>("Constant Damping");

                eDampingType dampingType = EnumMapper.MapDampingType(damping);
                ILoadCase loadCase = this.Building.LoadCases.Find(lc => lc.Name == name);
                // The type test also fails for null, and it skips modal cases, which share the
                // same list and name space.
                if (loadCase != null && loadCase is ResponseSpectrumCase)
                {
                    ResponseSpectrumCase responseSpectrumCase = loadCase as ResponseSpectrumCase;
                    // Only constant damping is transferred; any other damping type leaves the
                    // Damping value read from the response spectrum table as it was.
                    if (dampingType == eDampingType.Constant)
                    {
                        responseSpectrumCase.Damping = constant;
                    }
                }
            }
        }

        /// <summary>
        /// Builds response spectrum cases and their direction accelerations. Row layout depends on
        /// Source: ETABS 9 puts all three translations in one row, SAP and post-2018 ETABS give one
        /// row per direction, and ETABS 2013/2015 keep the directions in a separate assignments
        /// table.
        /// </summary>
        private void FillLoadCaseResponseSpectrum()
        {
            // lets get the data
            DataTable table = GetTable(eTable.LoadCasesResponseSpectrum).Data;
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            // now we can loop over all rows in the data
            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string name = dataRow.GetValue<string>("Name", "Case");
                ResponseSpectrumCase responseSpectrumCase;

                // A case already present under this name is reused, so tables with one row per
                // direction collect all their accelerations on a single case. Example: rows (RSX,
                // U1) and (RSX, U2) produce one case RSX with two Accels entries.
                if (this.Building.LoadCases.Exists(lc => lc.Name == name))
                {
                    responseSpectrumCase = this.Building.LoadCases.Find(lc => lc.Name == name) as ResponseSpectrumCase;
                }
                else
                {
                    responseSpectrumCase = new ResponseSpectrumCase();
                    responseSpectrumCase.Name = name;
                    this.Building.LoadCases.Add(responseSpectrumCase);
                }

                // Damping, directional and modal combination, and eccentricity are rewritten by
                // every row of a case, so when a case spans several rows the last row's values
                // remain.
                responseSpectrumCase.Damping = dataRow.GetValue<double>("Damping" ,"ConstDamp");
                string directionalCombination= dataRow.GetValue<string>("DirComb", "DirCombo");
                responseSpectrumCase.DirectionalCombination = EnumMapper.MapRSCaseDirectionalCombination(directionalCombination);
                responseSpectrumCase.EccRatio = dataRow.GetValue<double>("Eccentricity", "Eccen", "EccenRatio");
                responseSpectrumCase.ModalCombination = EnumMapper.MapRSCaseModalCombination(dataRow.GetValue<string>("ModalComb"));

                // In the ETABS 9 layout, one row carries the angle and the U1, U2 and vertical
                // function names with their scale factors.
                if (this.Source == eSource.Etabs9)
                {
                    responseSpectrumCase.ExcitationAngle = dataRow.GetValue<double>("Angle");
                    string u1Func = dataRow.GetValue<string>("U1Func");
                    double u1fSF = dataRow.GetValue<double>("U1SF");
                    string u2Func = dataRow.GetValue<string>("U2Func");
                    double u2fSF = dataRow.GetValue<double>("U2SF");
                    string u3Func = dataRow.GetValue<string>("UZFunc");
                    double u3fSF = dataRow.GetValue<double>("UZSF");

                    IResponseSpectrumFunction u1SpecFunction = this.Building.ResponseSpectrumFunctions.Find(spec => spec.Name == u1Func);
                    IResponseSpectrumFunction u2SpecFunction = this.Building.ResponseSpectrumFunctions.Find(spec => spec.Name == u2Func);
                    IResponseSpectrumFunction u3SpecFunction = this.Building.ResponseSpectrumFunctions.Find(spec => spec.Name == u3Func);

                    // All three entries are added regardless of whether each function name was
                    // found; an unknown name leaves Function null on that entry.
                    responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U1, Function = u1SpecFunction, ScaleFactor = u1fSF });
                    responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U2, Function = u2SpecFunction, ScaleFactor = u2fSF });
                    responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U3, Function = u3SpecFunction, ScaleFactor = u3fSF });
                }
                else      // Etabs2013, Etabs2015, EtabsAfter2018, Sap
                {
                    // Here each row describes one direction, named in LoadName, with its own
                    // function and scale factor.
                    if (this.Source == eSource.Sap || this.Source == eSource.EtabsAfter2018)
                    {
                        responseSpectrumCase.ExcitationAngle = dataRow.GetValue<double>("Angle");

                        string lodName = dataRow.GetValue<string>("LoadName","Load Name");
                        string function = dataRow.GetValue<string>("Function");
                        double fsf = dataRow.GetValue<double>("ScaleFactor", "Trans Accel SF", "Rot Accel SF");

                        // modal combination analysis case
                        string modalCaseName = dataRow.GetValue<string>("ModalCase");
                        // The modal case is linked only when a case of that name exists, and the
                        // cast gives null if that case is not a Modal.
                        ILoadCase loadCase = this.Building.LoadCases.Find(lc => lc.Name == modalCaseName);
                        if (loadCase != null)
                        {
                            responseSpectrumCase.ModalCase = loadCase as Modal;
                        }

                        IResponseSpectrumFunction specDef = this.Building.ResponseSpectrumFunctions.Find(spec => spec.Name == function);

                        // Any LoadName other than U1–U3 or R1–R3 adds no acceleration, although
                        // the angle, modal case and scalar settings above were still applied.
                        switch (lodName)
                        {
                            case "U1":
                                responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U1, Function = specDef, ScaleFactor = fsf });
                                break;
                            case "U2":
                                responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U2, Function = specDef, ScaleFactor = fsf });
                                break;
                            case "U3":
                                responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U3, Function = specDef, ScaleFactor = fsf });
                                break;
                            case "R1":
                                responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.R1, Function = specDef, ScaleFactor = fsf });
                                break;
                            case "R2":
                                responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.R2, Function = specDef, ScaleFactor = fsf });
                                break;
                            case "R3":
                                responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.R3, Function = specDef, ScaleFactor = fsf });
                                break;
                        }
                    }
                    else         // Etabs2013, Etabs2015
                    {
                        // For ETABS 2013/2015 the direction rows come from a separate table
                        // reached through _sap. The whole table is scanned for every case row, and
                        // only rows whose Case equals the current name contribute.
                        var dataTable = this._sap.CaseResponseSpectrum2LoadAssignments.Data;
                        var rows = dataTable.AsEnumerable();

                        foreach (var row in rows)
                        {
                            string caseName = row.GetValue<string>("Case");
                            if (caseName == name)
                            {
                                string loadName = row.GetValue<string>("LoadName");
                                string function = row.GetValue<string>("Function");
                                // Only the translational scale factor column is read, so R1–R3
                                // rows also take their factor from TransAccSF.
                                double fsf = row.GetValue<double>("TransAccSF");

                                IResponseSpectrumFunction specDef = this.Building.ResponseSpectrumFunctions.Find(spec => spec.Name == function);

                                // Same direction mapping as the newer-table branch: unknown load
                                // names add nothing.
                                switch (loadName)
                                {
                                    case "U1":
                                        responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U1, Function = specDef, ScaleFactor = fsf });
                                        break;
                                    case "U2":
                                        responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U2, Function = specDef, ScaleFactor = fsf });
                                        break;
                                    case "U3":
                                        responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.U3, Function = specDef, ScaleFactor = fsf });
                                        break;
                                    case "R1":
                                        responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.R1, Function = specDef, ScaleFactor = fsf });
                                        break;
                                    case "R2":
                                        responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.R2, Function = specDef, ScaleFactor = fsf });
                                        break;
                                    case "R3":
                                        responseSpectrumCase.Accels.Add(new ResponseSpectrumCaseAccel() { Direction = eAccelDirection.R3, Function = specDef, ScaleFactor = fsf });
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // ==========================================================================================
        // Stories, Nodes and Diaphragms

        private void FillStories()
        {
            // For SAP sources, stories are inferred from floor geometry rather than read from a
            // story table. Joints are looked up by label in Building.Nodes, so
            // FillJointCoordinatesData must have run first. Other sources read the story table
            // directly.
            if (this.Source == eSource.Sap)
            {
                // lets get the data
                DataTable table = GetTable(eTable.FloorConnectivity).Data;
                EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

                // all elevations
                List<double> elevations = new List<double>();

                // now we can loop over all rows in the data
                foreach (DataRow dataRow in enumTable)
                {
                    // read the data
                    string node1Name = dataRow.GetValue<string>("Joint1");
                    string node2Name = dataRow.GetValue<string>("Joint2");
                    string node3Name = dataRow.GetValue<string>("Joint3");

                    // lets find the node1 and node2
                    Node node1 = this.Building.Nodes.Find(node => node.Label == node1Name);
                    Node node2 = this.Building.Nodes.Find(node => node.Label == node2Name);
                    Node node3 = this.Building.Nodes.Find(node => node.Label == node3Name);

                    // Floors referring to a joint label not present in Building.Nodes are skipped.
                    if (node1 == null || node2 == null || node3 == null) continue;

                    // start set
                    if (node1.LocZ == node2.LocZ && node2.LocZ == node3.LocZ)
                    {
                        // Only floors whose first three joints have exactly equal Z (exact double
                        // comparison) count as level and contribute an elevation; sloped floors
                        // are ignored.
                        elevations.Add(node1.LocZ);
                    }
                }

                // first remove duplucates and sort
                elevations = elevations.Distinct().ToList();
                // Example: collected elevations 6.5, 3.0, 3.0 become [3.0, 6.5] after Distinct and
                // Sort, giving two stories.
                elevations.Sort();

                // let's calculate elevation for each story
                for (int i = 0; i < elevations.Count; i++)
                {
                    double elevation = elevations[i];
                    double height;

                    // The lowest story's height is measured from zero, so with [3.0, 6.5] the
                    // first story has height 3.0 and the second 6.5 − 3.0 = 3.5.
                    if (i == 0)
                    {
                        height = elevation;
                    }
                    else
                    {
                        height = elevation - elevations[i - 1];
                    }

                    Story story = new Story();
                    // Story names are built from the elevation, e.g. "Story3" for 3.0 and
                    // "Story6.5" for 6.5, using the default number formatting.
                    story.Name = "Story" + elevation.ToString();
                    story.Height = height;
                    story.Elevation = elevation;
                    story.Building = this.Building;

                    // let's add to building
                    this.Building.Stories.Add(story);
                }

                // Now we get into the nodes

                // lets get the data
                DataTable nodeTable = GetTable(eTable.JointCoordinatesData).Data;
                EnumerableRowCollection<DataRow> nodeEnumTable = nodeTable.AsEnumerable();

                // now we can loop over all rows in the data
                foreach (DataRow dataRow in nodeEnumTable)
                {
                    // read the data
                    string label = dataRow.GetValue<string>("Label", "Point", "Joint");
                    Node node = this.Building.Nodes.Find(no => no.Label == label);

                    // we need a new node at this point
                    Story story = this.Building.Stories.LastOrDefault(sto => node != null && sto.Elevation <= node.LocZ) ?? this.Building.Stories.FirstOrDefault();
                    // Because the elevations were sorted ascending, LastOrDefault picks the
                    // highest story at or below the joint's Z. A joint below every story, or a
                    // label missing from Building.Nodes, falls back to the first story. Example:
                    // stories at 3.0 and 6.5, joint at Z 5.0 → the 3.0 story; joint at Z 0.0 → the
                    // 3.0 story through the fallback.
                    CloneNodeAndAddToStory(story, label);
                }
            }
            else
            {
                // lets get the data
                DataTable table = GetTable(eTable.StoryData).Data;
                // Non-SAP sources take each story's name, height, elevation and similar-to setting
                // straight from the story table, in table order.
                EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

                // now we can loop over all rows in the data
                foreach (DataRow dataRow in enumTable)
                {
                    // read the data
                    string name = dataRow.GetValue<string>("Name", "Story");
                    double height = dataRow.GetValue<double>("Height");
                    double elevation = dataRow.GetValue<double>("Elevation");
                    string similarTo = dataRow.GetValue<string>("SimilarTo", "Similar To");

                    // lets build our story
                    Story story = new Story();
                    story.Name = name;
                    story.Height = height;
                    story.Elevation = elevation;
                    story.SimilarTo = similarTo;
                    story.Building = this.Building;

                    // lets add it to the building
                    this.Building.Stories.Add(story);
                }

                // *** Seismic Wizard: Building base has no height
                if (this.Source == eSource.EtabsAfter2018)
                {
                    // where is the base story
                    DataTable tableSWbase = GetTable(eTable.TowerAndBaseStoryDefinitions).Data;
                    // For ETABS after 2018, the base story is not in the story table, so it is
                    // added from the tower and base story definitions, or as a default if that
                    // table has no rows.
                    EnumerableRowCollection<DataRow> enumTableSWbase = tableSWbase.AsEnumerable();

                    // if there is a row, we read it and add it to the list
                    if (enumTableSWbase.Count() > 0)
                    {
                        // Only the first base story row is used, even if the table holds several.
                        DataRow dataRow = enumTableSWbase.First();

                        // read the data
                        string name = dataRow.GetValue<string>("BSName");
                        // The base story gets zero height; only its elevation is taken from the
                        // table.
                        double height = 0.0;
                        double elevation = dataRow.GetValue<double>("BSElev");
                        string similarTo = "";

                        // lets build our story
                        Story story = new Story();
                        story.Name = name;
                        story.Height = height;
                        story.Elevation = elevation;
                        story.SimilarTo = similarTo;
                        story.Building = this.Building;

                        // lets add it to the building
                        this.Building.Stories.Add(story);
                    }

                    // the other story, if the table doesn't exists
                    else
                    {
                        // lets build our story
                        Story story = new Story();
                        // Without a base story row, a "Base" story at elevation 0.0 with zero
                        // height is appended.
                        story.Name = "Base";
                        story.Height = 0.0;
                        story.Elevation = 0.0;
                        story.SimilarTo = "";
                        story.Building = this.Building;

                        // lets add it to the building
                        this.Building.Stories.Add(story);
                    }

                    // *** Calculate the elevations
                    for (int i = this.Building.Stories.Count - 2; i >= 0; i--)
                    {
                        // Walks from the story just above the base (last in the list) upward,
                        // setting each elevation to the one below plus its own height, which
                        // relies on the table listing stories top to bottom. This runs before the
                        // final Sort because it depends on that order. Example: Story2 h 3, Story1
                        // h 4, base at 0 → Story1 = 0 + 4 = 4, Story2 = 4 + 3 = 7.
                        this.Building.Stories[i].Elevation = this.Building.Stories[i + 1].Elevation + this.Building.Stories[i].Height;
                    }
                }
            }

            // at the end let's sort..
            this.Building.Stories.Sort();

        }

        /// <summary>
        /// Builds the building-wide node list, one Node per joint row with its coordinates and
        /// DZBelow. Story inference and the per-story joint copies look nodes up in this list by
        /// label.
        /// </summary>
        private void FillJointCoordinatesData()
        {
            // lets get the data
            DataTable table = GetTable(eTable.JointCoordinatesData).Data;
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            // now we can loop over all rows in the data
            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string label = dataRow.GetValue<string>("Label", "Point", "Joint");
                double locX = dataRow.GetValue<double>("X", "XorR");
                double locY = dataRow.GetValue<double>("Y");
                double locZ = dataRow.GetValue<double>("Z");
                double DzBelow = dataRow.GetValue<double>("DZBelow");

                // lets build our node
                Node node = new Node();
                node.Label = label;
                node.LocX = locX;
                node.LocY = locY;
                node.LocZ = locZ;
                node.DzBelow = DzBelow;

                // let's add it to the building
                this.Building.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Places joints into stories for sources whose joint table names a story. Each row's story
        /// is found by name, and the joint is copied into it through CloneNodeAndAddToStory.
        /// </summary>
        private void FillJointCoordinates()
        {
            // lets get the data
            DataTable table = GetTable(eTable.JointCoordinates).Data;
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            // now we can loop over all rows in the data
            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string storyName = dataRow.GetValue<string>("Story");
                string label = dataRow.GetValue<string>("Label", "Point", "PointBay");
                string uniqueName = dataRow.GetValue<string>("UniqueName");
                double x = dataRow.GetValue<double>("X");
                double y = dataRow.GetValue<double>("Y");
                double z = dataRow.GetValue<double>("Z");

                Story story = this.Building.Stories.Find(st => st.Name == storyName);
                Node node = this.Building.Nodes.Find(no => no.Label == label);

                // The copy returned by CloneNodeAndAddToStory, not the node in Building.Nodes,
                // receives the row's UniqueName.
                Node newNode = CloneNodeAndAddToStory(story, label);
                newNode.UniqueName = uniqueName;
            }
        }

        /// <summary>
        /// Sets diaphragm and restraints on the per-story copies of joints, so the joints must
        /// already have been added to their stories.
        /// </summary>
        private void FillJointAssignmentSummary()
        {
            // lets get the data
            DataTable table = GetTable(eTable.JointAssignmentsSummary).Data;
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            // now we can loop over all rows in the data
            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string storyName = dataRow.GetValue<string>("Story");
                string label = dataRow.GetValue<string>("Label", "Joint", "Point");
                Node node = this.Building.Nodes.Find(nd => nd.Label == label);

                Story story;
                if (this.Source == eSource.Sap)
                {
                    // SAP rows are matched to a story by the name given in the row.
                    story = this.Building.Stories.Find(st => st.Name == storyName);
                }
                else
                {
                    // For other sources, every row goes to the story whose name equals the last
                    // story in the sorted list, whatever story the row itself names.
                    story = this.Building.Stories.Find(st => st.Name == this.Building.Stories[this.Building.Stories.Count - 1].Name);
                }
                // The joint is looked up by label within that story only, so it must have been
                // copied there earlier.
                Node nodeInStory = story.Nodes.Find(newNode => newNode.Label == label);

                // *** Diaphragm
                string diaphName = dataRow.GetValue<string>("Diaphragm");
                // A diaphragm name that is not found in Building.Diaphragms assigns null, so
                // diaphragms must be loaded before this runs.
                Diaphragm diaphragm = this.Building.Diaphragms.Find(dp => dp.Name == diaphName);
                nodeInStory.Diaphragm = diaphragm;

                // *** Restraints
                if (this.Source == eSource.Sap)
                {
                    // SAP gives one true/false column per degree of freedom; R1–R3 map to RX–RZ
                    // and U1–U3 map to UX–UZ.
                    nodeInStory.RestraintRX = dataRow.GetValue<bool>("R1");
                    nodeInStory.RestraintRY = dataRow.GetValue<bool>("R2");
                    nodeInStory.RestraintRZ = dataRow.GetValue<bool>("R3");
                    nodeInStory.RestraintUX = dataRow.GetValue<bool>("U1");
                    nodeInStory.RestraintUY = dataRow.GetValue<bool>("U2");
                    nodeInStory.RestraintUZ = dataRow.GetValue<bool>("U3");
                }
                else
                {
                    // Other sources give one text field, and each code is tested by substring.
                    // Example: "UX UY UZ" sets the three translations and leaves rotations as they
                    // were. Flags are only ever set to true here, never cleared.
                    string restraints = dataRow.GetValue<string>("Restraints");
                    if (restraints.Contains("UX")) nodeInStory.RestraintUX = true;
                    if (restraints.Contains("UY")) nodeInStory.RestraintUY = true;
                    if (restraints.Contains("UZ")) nodeInStory.RestraintUZ = true;
                    if (restraints.Contains("RX")) nodeInStory.RestraintRX = true;
                    if (restraints.Contains("RY")) nodeInStory.RestraintRY = true;
                    if (restraints.Contains("RZ")) nodeInStory.RestraintRZ = true;
                }
            }
        }

        /// <summary>
        /// Adds a point force and moment load to a joint for each row, tied to the load pattern
        /// named in the row.
        /// </summary>
        private void FillJointLoadsForce()
        {
            // lets get the data
            DataTable table = GetTable(eTable.JointLoadsForce).Data;
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            // now we can loop over all rows in the data
            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string storyName = dataRow.GetValue<string>("Story");
                string loadPat = dataRow.GetValue<string>("LoadPat", "Case", "LoadPattern", "Load Pattern");
                string label = dataRow.GetValue<string>("Label", "Point", "Joint");
                double fX = dataRow.GetValue<double>("FX", "F1");
                double fY = dataRow.GetValue<double>("FY", "F2");
                double fZ = dataRow.GetValue<double>("FZ", "F3");
                double mX = dataRow.GetValue<double>("MX", "M1");
                double mY = dataRow.GetValue<double>("MY", "M2");
                double mZ = dataRow.GetValue<double>("MZ", "M3");

                Node node;
                if (this.Source == eSource.Sap)
                {
                    // SAP rows are resolved by label alone, through the building's
                    // FindNodeFromStoryToBase.
                    node = this.Building.FindNodeFromStoryToBase(label);
                }
                else
                {
                    // Other sources resolve the joint within the story named in the row, so joints
                    // must already have been placed into stories.
                    var story = this.Building.Stories.Find(st => st.Name == storyName);
                    node = story.Nodes.Find(nd => nd.Label == label);
                }

                // A load pattern name that is not found gives null, which is still passed to the
                // NodePointLoad.
                ILoadPattern loadPattern = this.Building.LoadPatterns.Find(lp => lp.Name == loadPat);

                NodePointLoad loadForce = new NodePointLoad(loadPattern, fX, fY, fZ, mX, mY, mZ);
                node.Loads.Add(loadForce);
            }
        }

        // ==========================================================================================
        // Columns, Beams and Walls

        private void FillConcreteBeamRebarData()
        {
            // Creates one RectangleBeam section per row of the beam rebar table, taking its
            // concrete material and dimensions from the frame section summary row of the same
            // name.
            DataTable table = GetTable(eTable.ConcreteBeamRebarData).Data;
            EnumerableRowCollection<DataRow> enumTable = table.AsEnumerable();

            DataTable tableCHSec = GetTable(eTable.FrameSectionsSummary).Data;
            EnumerableRowCollection<DataRow> enumTableCHSec = tableCHSec.AsEnumerable();

            foreach (DataRow dataRow in enumTable)
            {
                // read the data
                string frameName = dataRow.GetValue<string>("FrameProp", "SectionName", "Name");
                double botCover = dataRow.GetValue<double>("BotCover", "Bottom Cover");
                double topCover = dataRow.GetValue<double>("TopCover", "Top Cover");
                string rebarMatL = dataRow.GetValue<string>("RebarMatL", "Longitudinal Bar Material");
                string rebarMatC = dataRow.GetValue<string>("RebarMatC", "Tie Bar Material");

                // First throws InvalidOperationException when no frame section summary row matches
                // the rebar row's name.
                var row = enumTableCHSec.First(r => r.MyField<string>("FrameName") == frameName);
                string matName = row.MyField<string>("Material");
                double width = row.MyField<double>("t2", "WidthTop", "Width");
                double depth = row.MyField<double>("t3", "Depth");

                if (this.Source == eSource.Etabs9)
                {
                    // ETABS 9 rows do not give usable rebar material names, so they are built from
                    // the section's concrete material name plus the longitudinal and confinement
                    // suffixes.
                    rebarMatL = matName + LongRebarMatSuffix;
                    rebarMatC = matName + ConfRebarMatSuffix;
                }

                // build
                RectangleBeam beam = new RectangleBeam();
                beam.Name = frameName;

                BeamRebarPattern rebarPattern = new BeamRebarPattern();
                rebarPattern.CoverToCenterBottom = botCover;
                rebarPattern.CoverToCenterTop = topCover;

                // The cast yields null when the material is missing or is not a Rebar, and that
                // null is stored on the beam.
                Rebar rebarL = this.Building.Materials.Find(rebar => rebar.Name == rebarMatL) as Rebar;
                Rebar rebarC = this.Building.Materials.Find(rebar => rebar.Name == rebarMatC) as Rebar;
                beam.RebarMaterialLong = rebarL;
                beam.RebarMaterialConf = rebarC;

                beam.RebarPattern = rebarPattern;
                beam.Material = this.Building.Materials.Find(material => material.Name == matName);
                // Width comes from the t2 (or top width) column and depth from t3, as read from
                // the section summary row.
                beam.Width = width;
                beam.Depth = depth;

                // add to Model
                this.Building.FrameSections.Add(beam);
            }
        }
    }
}
