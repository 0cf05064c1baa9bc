/*
 * Copies rows from exported analysis tables into the in-memory foundation and building models that
 * these wrapper methods fill. Each method fetches one table with GetTable and walks its rows. It
 * reads named columns with GetValue, finds the matching existing object by label or name, and
 * writes properties or child records onto it. The beams, columns, slabs, nodes, sections, soil
 * properties, load patterns, combinations and design strips being looked up must already be in
 * Foundation. A row whose label finds no match leaves the target null, and the next property write
 * throws. The two slab design summary methods share StripSpan records keyed by SpanID.
 * FillLoadPatterns builds Building.LoadPatterns and, for Etabs9 sources, matching linear static
 * load cases.
 */
using BuildingModel.FoundationModel.DesignResults;
using BuildingModel.FoundationModel.LoadAssign;
using BuildingModel.Loads;
using BuildingModel.FoundationModel.Assignments;
using BuildingModel.FoundationModel.Structure;
using BuildingModel.Structure;
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Beam = BuildingModel.FoundationModel.Structure.Beam;
using Column = BuildingModel.FoundationModel.Structure.Column;
using Node = BuildingModel.FoundationModel.Structure.Node;
namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        /// <summary>
        /// Links each beam, found by its line label, to a beam section found by name. A label with
        /// no matching beam leaves targetBeam null and throws on the assignment. A section name
        /// with no match assigns a null Section without any error, so a missing section only shows
        /// up later. Running this twice just reassigns the same sections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillBeamAssignment()
        {
            // AsEnumerable exposes the DataTable rows to LINQ-style iteration; an empty table
            // makes the loop a no-op.
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeBeamPropertyAssignments).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Line");
                string secName = row.GetValue<string>("BeamProp");
                Beam targetBeam = Foundation.Beams.Find(b => b.Label == label);
                targetBeam.Section = Foundation.BeamSections.Find(s => s.Name == secName);
            }
        }

        /// <summary>
        /// Sets each beam's end offsets from the insertion point table. A fresh InsertionPoint
        /// replaces any earlier one, so the last row for a label wins. Unlike the column version
        /// below, no cardinal point is read here. CardinalPoint is left at whatever InsertionPoint
        /// sets by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillBeamInsertionPoint()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeBemInsertionPoint).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Line");
                // The I-end offsets come first and the J-end offsets second; they are kept as
                // separate X, Y, Z triples and are never combined or converted.
                double xi = row.GetValue<double>("OffsetXI");
                double yi = row.GetValue<double>("OffsetYI");
                double zi = row.GetValue<double>("OffsetZI");

                double xj = row.GetValue<double>("OffsetXJ");
                double yj = row.GetValue<double>("OffsetYJ");
                double zj = row.GetValue<double>("OffsetZJ");

                Beam targetBeam = Foundation.Beams.Find(b => b.Label == label);
                targetBeam.InsertionPoint = new InsertionPoint
                {
                    OffsetXI = xi,
                    OffsetYI = yi,
                    OffsetZI = zi,
                    OffsetXJ = xj,
                    OffsetYJ = yj,
                    OffsetZJ = zj,
                };
            }
        }

        /// <summary>
        /// Mirrors the beam section assignment for columns. The column is found by its line label,
        /// and ColProp names the column section. An unknown column label throws on the assignment.
        /// An unknown section name silently leaves Section null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillColumnPropertyAssignment()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeColumnPropertyAssignments).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Line");
                string secName = row.GetValue<string>("ColProp");


                Column targetColumn = Foundation.Columns.Find(c => c.Label == label);
                targetColumn.Section = Foundation.ColumnSections.Find(s => s.Name == secName);
            }
        }

        /// <summary>
        /// Stores each column's local axis rotation angle exactly as read from the table, with no
        /// unit conversion or range check. An angle of 0 is written like any other value. Multiple
        /// rows for one label leave the last angle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillColumnLocalAxes()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeColumnLocalAxes).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Line");
                double angle = row.GetValue<double>("Angle");
                Column targetColumn = Foundation.Columns.Find(c => c.Label == label);

                targetColumn.LocalAxisAngle = angle;
            }
        }

        /// <summary>
        /// Builds a complete InsertionPoint for each column, including the cardinal point parsed
        /// from its text form. The replacement is whole, so offsets from an earlier row for the
        /// same column are discarded rather than merged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillColumnInsertionPoint()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeColumnInsertionPoint).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Line");
                string cardinalPt = row.GetValue<string>("CardinalPt");
                double xi = row.GetValue<double>("OffsetXI");
                double yi = row.GetValue<double>("OffsetYI");
                double zi = row.GetValue<double>("OffsetZI");

                double xj = row.GetValue<double>("OffsetXJ");
                double yj = row.GetValue<double>("OffsetYJ");
                double zj = row.GetValue<double>("OffsetZJ");

                // EnumMapper turns the CardinalPt text into the eSafeCardinalPoint value. How
                // unrecognised text is handled depends on the mapper, not on this loop.
                eSafeCardinalPoint card = EnumMapper.MapSafeCardinalPoint(cardinalPt);

                Column targetColumn = Foundation.Columns.Find(c => c.Label == label);
                targetColumn.InsertionPoint = new InsertionPoint
                {
                    CardinalPoint = card,
                    OffsetXI = xi,
                    OffsetYI = yi,
                    OffsetZI = zi,
                    OffsetXJ = xj,
                    OffsetYJ = yj,
                    OffsetZJ = zj,
                };
            }
        }

        /// <summary>
        /// Attaches a soil property to each slab. Slabs are keyed by the Area column and soil
        /// properties by name. An unknown area label throws. An unknown soil name stores null on
        /// the slab.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillSoilPropertyAssignment()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeSoilPropertyAssignments).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Area");
                string soilName = row.GetValue<string>("SoilProp");
                Slab targetSlab = Foundation.Slabs.Find(s => s.Label == label);
                targetSlab.SoilProperty = Foundation.SoilProperties.Find(p => p.Name == soilName);
            }
        }

        /// <summary>
        /// Replaces each node's restraint with the six translation and rotation flags read from the
        /// row. Because a new PointRestraint is assigned, no flag from an earlier restraint
        /// survives. A point listed twice keeps only the second row's flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillPointRestraintAssignment()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafePointRestraintAssignments).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Point");
                bool ux = row.GetValue<bool>("Ux");
                bool uy = row.GetValue<bool>("Uy");
                bool uz = row.GetValue<bool>("Uz");
                bool rx = row.GetValue<bool>("Rx");
                bool ry = row.GetValue<bool>("Ry");
                bool rz = row.GetValue<bool>("Rz");

                // Nodes are matched by the Point column; the node must already exist in
                // Foundation.Nodes or the restraint assignment throws.
                Node targetNode = Foundation.Nodes.Find(n => n.Label == label);
                targetNode.Restraint = new PointRestraint
                {
                    Rx = rx,
                    Ry = ry,
                    Rz = rz,

                    Ux = ux,
                    Uy = uy,
                    Uz = uz
                };



            }
        }

        /// <summary>
        /// Appends one NodePointLoad per row to the node's PointLoadAssigns list. Rows are never
        /// merged, so a point with loads under three patterns ends up with three entries. Calling
        /// the method a second time doubles them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillLoadAssignmentsPointLoads()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeLoadAssignmentsPointLoads).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Point");
                string loadName = row.GetValue<string>("LoadPat");
                double fX = row.GetValue<double>("Fx");
                double fY = row.GetValue<double>("Fy");
                // Fgrav is kept separately from Fx and Fy and stored as Gravity; no vertical Fz
                // column is read.
                double fGravity = row.GetValue<double>("Fgrav");
                double mX = row.GetValue<double>("Mx");
                double mY = row.GetValue<double>("My");
                double mZ = row.GetValue<double>("Mz");
                // XDim and YDim are carried onto the load as the punching shear dimensions for
                // that point.
                double xDim = row.GetValue<double>("XDim");
                double yDim = row.GetValue<double>("YDim");

                Node targetNode = Foundation.Nodes.Find(n => n.Label == label);
                targetNode.PointLoadAssigns.Add(new NodePointLoad
                {
                    LoadPatterns = Foundation.LoadPatterns.Find(p => p.Name == loadName),
                    Fx = fX,
                    Fy = fY,
                    Gravity = fGravity,
                    Mx = mX,
                    My = mY,
                    Mz = mZ,
                    PunchingShearDimensionX = xDim,
                    PunchingShearDimensionY = yDim,
                });
            }
        }

        /// <summary>
        /// Adds a flexural and shear summary to a span of a design strip. The strip is found by
        /// name and the span by SpanID. If the span does not exist yet it is created and added, so
        /// this method and the span definition method can run in either order and still meet on one
        /// StripSpan. Each row appends a new summary to DesignResults, so one span collects a
        /// summary per location and layer row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillSlabDesignSummaryFlexuralAndShear()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeConcreteSlabDesignSummary01FlexuralAndShearData).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string stripName = row.GetValue<string>("Strip");
                string spanId = row.GetValue<string>("SpanID");
                string strLocation = row.GetValue<string>("Location");

                string topComboName = row.GetValue<string>("FTopCombo");
                double topMoment = row.GetValue<double>("FTopMoment");
                double topArea = row.GetValue<double>("FTopArea");


                string botComboName = row.GetValue<string>("FBotCombo");
                double botMoment = row.GetValue<double>("FBotMoment");
                double botArea = row.GetValue<double>("FBotArea");


                string shearComboName = row.GetValue<string>("VComb");
                double shearForce = row.GetValue<double>("VForce");
                double shearArea = row.GetValue<double>("VArea");

                string status = row.GetValue<string>("Status");

                string strLayer = row.GetValue<string>("Layer");

                // The Location text becomes a start, middle or end marker, and Layer becomes the
                // slab layer enum. Both mappings are done before any lookups.
                eStartMiddleEnd locationType = EnumMapper.MapStartMiddleEnd(strLocation);
                eSafeSlabLayer layer = EnumMapper.MapSafeSlabLayer(strLayer);




                // The strip must exist. A strip name with no match leaves targetDesignStrip null,
                // and the span search on the next line throws.
                DesignStrip targetDesignStrip = Foundation.DesignStrips.Find(d => d.Name == stripName);
                StripSpan targetDesignStripSpan = targetDesignStrip.StripSpans.Find(s => s.SpanID == spanId);
                // A null span means this SpanID has not been seen for this strip. For example, the
                // first row for span "1" creates it, and later rows for span "1" reuse that same
                // object.
                if (targetDesignStripSpan == null)
                {
                    targetDesignStripSpan = new StripSpan();
                    targetDesignStripSpan.SpanID = spanId;
                    targetDesignStrip.StripSpans.Add(targetDesignStripSpan);
                }

                SlabFlexuralAndShearSummary summary = new SlabFlexuralAndShearSummary();
                summary.Location = locationType;
                // Top, bottom and shear combinations are each looked up separately by name. A name
                // that matches no combination leaves that field null while the numeric results are
                // still stored.
                summary.TopCombo = Foundation.LoadCombinations.Find(c => c.Name == topComboName);
                summary.TopMoment = topMoment;
                summary.TopArea = topArea;
                summary.BottomCombo = Foundation.LoadCombinations.Find(c => c.Name == botComboName);
                summary.BottomMoment = botMoment;
                summary.BottomArea = botArea;
                summary.ShearCombo = Foundation.LoadCombinations.Find(c => c.Name == shearComboName);
                summary.ShearForce = shearForce;
                summary.ShearArea = shearArea;
                summary.Status = status;
                summary.Layer = layer;

                targetDesignStripSpan.DesignResults.Add(summary);




            }
        }

        /// <summary>
        /// Fills the geometry of each strip span: its length, its start and end distances, and its
        /// two global end points. It uses the same find-or-create step on SpanID as the summary
        /// method. The geometry lands on the shared StripSpan whichever method runs first. A
        /// repeated SpanID row overwrites the earlier geometry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillSlabDesignSummarySpanDefinitionData()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeConcreteSlabDesignSummary02SpanDefinitionData).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string stripName = row.GetValue<string>("Strip");
                string spanId = row.GetValue<string>("SpanID");
                double spanLength = row.GetValue<double>("SpanLength");
                double startDist = row.GetValue<double>("StartDist");
                double endDist = row.GetValue<double>("EndDist");
                double x1 = row.GetValue<double>("GlobalX1");
                double y1 = row.GetValue<double>("GlobalY1");
                double x2 = row.GetValue<double>("GlobalX2");
                double y2 = row.GetValue<double>("GlobalY2");

                DesignStrip targetDesignStrip = Foundation.DesignStrips.Find(d => d.Name == stripName);
                StripSpan targetDesignStripSpan = targetDesignStrip.StripSpans.Find(s => s.SpanID == spanId);
                if (targetDesignStripSpan == null)
                {
                    targetDesignStripSpan = new StripSpan();
                    targetDesignStripSpan.SpanID = spanId;
                    targetDesignStrip.StripSpans.Add(targetDesignStripSpan);
                }
                targetDesignStripSpan.Length = spanLength;
                targetDesignStripSpan.StartDist = startDist;
                targetDesignStripSpan.EndDist = endDist;
                // GlobalX1/GlobalY1 and GlobalX2/GlobalY2 are copied as given; they are not
                // checked against SpanLength.
                targetDesignStripSpan.X1 = x1;
                targetDesignStripSpan.X2 = x2;
                targetDesignStripSpan.Y1 = y1;
                targetDesignStripSpan.Y2 = y2;
            }
        }
        /// <summary>
        /// Records one design station per row on the strip named in the row. Each station holds its
        /// position along the strip (Station), its concrete width, and a new flexural and shear
        /// result. Stations are appended without checking for an existing station at the same
        /// location, so re-running this adds duplicates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillSlabDesignFlexuralAndShear()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeConcreteSlabDesign01FlexuralAndShearData).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string stripName = row.GetValue<string>("Strip");
                // Station is the distance along the strip and is stored as the station's Location;
                // it is not the start/middle/end enum used by the summary tables.
                double location = row.GetValue<double>("Station");
                double concreteWidth = row.GetValue<double>("ConcWidth");

                string topComboName = row.GetValue<string>("FTopCombo");
                double topMoment = row.GetValue<double>("FTopMoment");
                double topArea = row.GetValue<double>("FTopArea");
                double topAMin = row.GetValue<double>("FTopAMin");

                string botComboName = row.GetValue<string>("FBotCombo");
                double botMoment = row.GetValue<double>("FBotMoment");
                double botArea = row.GetValue<double>("FBotArea");
                double botAMin = row.GetValue<double>("FBotAMin");

                double axialForce = row.GetValue<double>("AxialForce");


                string shearComboName = row.GetValue<string>("VComb");
                double shearForce = row.GetValue<double>("VForce");
                double shearArea = row.GetValue<double>("VArea");

                string status = row.GetValue<string>("Status");

                string strLayer = row.GetValue<string>("Layer");

                double globalX = row.GetValue<double>("GlobalX");
                double globalY = row.GetValue<double>("GlobalY");

                DesignStrip targetDesignStrip = Foundation.DesignStrips.Find(s => s.Name == stripName);
                eSafeSlabLayer layer = EnumMapper.MapSafeSlabLayer(strLayer);
                StripStation station = new StripStation();

                // The station is added to its strip, which must exist, and then filled.
                targetDesignStrip.StripStations.Add(station);
                // Setting fields after the Add still works, because the strip's list holds a
                // reference to this same station object.
                station.Location = location;
                station.ConcreteWidth = concreteWidth;
                station.FlexuralAndShearDesignResult = new SlabFlexuralAndShear();
                // The local variable is only a shorthand for the result object just assigned, so
                // every write below lands on the station's result.
                SlabFlexuralAndShear design = station.FlexuralAndShearDesignResult;

                design.AxialForce = axialForce;
                design.FBottomAMin = botAMin;
                design.FBottomArea = botArea;
                design.FBottomCombo = Foundation.LoadCombinations.Find(c => c.Name == botComboName);
                design.FBottomMoment = botMoment;
                design.FTopAMin = topAMin;
                design.FTopArea = topArea;
                design.FTopCombo = Foundation.LoadCombinations.Find(c => c.Name == topComboName);
                design.FTopMoment = topMoment;
                // GlobalX and GlobalY are stored on the design result itself, not on the station.
                design.GlobalX = globalX;
                design.GlobalY = globalY;
                design.Layer = layer;
                design.Status = status;
                design.VArea = shearArea;
                // The shear combination is resolved the same way as the flexural ones; an
                // unmatched name stores null.
                design.VCombo = Foundation.LoadCombinations.Find(c => c.Name == shearComboName);
                design.VForce = shearForce;




            }
        }
        /// <summary>
        /// Stores a punching shear check result on each node named in the Point column. A new
        /// PunchingShear replaces the node's previous result, so when several rows name the same
        /// point only the last row remains. An unknown point label throws on the assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SafeFillSlabDesignPunchingShear()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.SafeConcreteSlabDesign02PunchingShearData).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string label = row.GetValue<string>("Point");
                string reinfType = row.GetValue<string>("ReinfType");
                string status = row.GetValue<string>("Status");
                double ratio = row.GetValue<double>("Ratio");
                // NumRails and StudPerRail are read and stored as doubles, not as integer counts.
                double numRails = row.GetValue<double>("NumRails");
                double studPerRail = row.GetValue<double>("StudPerRail");
                string combName = row.GetValue<string>("Combo");
                double shrStrMax = row.GetValue<double>("ShrStrMax");
                double shrStrCap = row.GetValue<double>("ShrStrCap");
                double gammaV2 = row.GetValue<double>("Gamma_v2");
                double gammaV3 = row.GetValue<double>("Gamma_v3");
                double mu2 = row.GetValue<double>("Mu2");
                double mu3 = row.GetValue<double>("Mu3");
                double vu = row.GetValue<double>("Vu");
                double unbalMu2 = row.GetValue<double>("UnbalMu2");
                double unbalMu3 = row.GetValue<double>("UnbalMu3");
                double depth = row.GetValue<double>("Depth");
                double perimeter = row.GetValue<double>("Perimeter");

                string strLocation = row.GetValue<string>("Location");


                // Location text is mapped to the interior/exterior enum; the raw text is not kept.
                eInteriorExterior location = EnumMapper.MapInteriorExterior(strLocation);

                Node targetNode = Foundation.Nodes.Find(n => n.Label == label);

                targetNode.PunchingShearDesign = new PunchingShear();
                PunchingShear design = targetNode.PunchingShearDesign;

                // The governing combination is found by name among Foundation.LoadCombinations and
                // may be null when no combination has that name.
                design.Comb = Foundation.LoadCombinations.Find(c => c.Name == combName);
                design.Depth = depth;
                design.GammaV2 = gammaV2;
                design.GammaV3 = gammaV3;
                design.Location = location;
                design.Mu2 = mu2;
                design.Mu3 = mu3;
                design.NumberRails = numRails;
                design.Perimeter = perimeter;
                design.Ratio = ratio;
                design.ShearStrengthCapacity = shrStrCap;
                design.ShearStrengthMax = shrStrMax;
                design.Status = status;
                design.StudPerRail = studPerRail;
                design.UnbalMu2 = unbalMu2;
                design.UnbalMu3 = unbalMu3;
                design.Vu = vu;



            }
        }
        /// <summary>
        /// Copies the six active degree-of-freedom flags into the building's control parameters.
        /// Every row writes the same six properties, so with several rows the last one decides.
        /// With no rows the existing flags are left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void FillActiveDegreesOfFreedom()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.ActiveDegreesOfFreedom).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                // Two column names are given to GetValue for each flag, RX or RxDOF for example.
                this.Building.ControlParameters.RXdof = row.GetValue<bool>("RX", "RxDOF");
                this.Building.ControlParameters.RYdof = row.GetValue<bool>("RY", "RyDOF");
                this.Building.ControlParameters.RZdof = row.GetValue<bool>("RZ", "RzDOF");
                this.Building.ControlParameters.UXdof = row.GetValue<bool>("UX", "UxDOF");
                this.Building.ControlParameters.UYdof = row.GetValue<bool>("UY", "UyDOF");
                this.Building.ControlParameters.UZdof = row.GetValue<bool>("UZ", "UzDOF");
            }
        }

        /// <summary>
        /// Builds one load pattern object per row of the load pattern table and adds it to
        /// Building.LoadPatterns. The concrete type is chosen from the design type and, for seismic
        /// rows, from the auto-load setting. For Etabs9 sources it also adds a linear static load
        /// case of the same name with a scale factor of 1.0. This happens for gravity-type patterns
        /// and for the user coefficient, user load and UBC seismic patterns. Notional, temperature,
        /// wind and seismic patterns with no auto load get no load case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillLoadPatterns()
        {
            EnumerableRowCollection<DataRow> rows = GetTable(eTable.LoadPatterns).Data.AsEnumerable();
            foreach (DataRow row in rows)
            {
                string name = row.GetValue<string>("Name", "Case");
                eStaticLoadType designType = EnumMapper.MapStaticLoadType(row.GetValue<string>("DesignType", "Type"));
                // selfWtMult starts as null but both branches below assign it. That is why the
                // later uses of selfWtMult.Value in every case rely on one of those branches
                // having run.
                double? selfWtMult = null;
                string strAutoLoad = null;
                eStaticQuakeAutoLoad autoLoad = eStaticQuakeAutoLoad.None;
                // For Sap sources the self weight multiplier and auto-load text are not in this
                // table. They are looked up in the Extra1 table by matching its Name column to the
                // pattern name. Extra1 is fetched again on every pattern row. When no Extra1 row
                // has that name, FirstOrDefault gives a null caseRow.
                if (Source == eSource.Sap)
                {
                    EnumerableRowCollection<DataRow> table = GetTable(eTable.Extra1).Data.AsEnumerable();
                    DataRow caseRow = table.FirstOrDefault(r => r.Field<string>("Name") == name);
                    selfWtMult = caseRow.GetValue<double>("SelfWtMult", "Self Weight Multiplier");
                    strAutoLoad = caseRow.GetValue<string>("AutoLoad", "Auto Load");
                    autoLoad = EnumMapper.MapStaticQuakeAutoLoad(strAutoLoad);
                }
                else
                {
                    // Other sources carry the multiplier and auto-load text on the pattern row
                    // itself, under one of several column names.
                    selfWtMult = row.GetValue<double>("SelfWtMult", "SWMultiplier", "Self Weight Multiplier");
                    strAutoLoad = row.GetValue<string>("AutoLoad", "Auto Load");
                    autoLoad = EnumMapper.MapStaticQuakeAutoLoad(strAutoLoad);
                }

                // LoadRatio and LoadDir are read for every row but are only used when building a
                // notional pattern.
                double loadRatio = row.GetValue<double>("NotionalFact", "LoadRatio", "Load Ratio");
                eAxis loadDir = EnumMapper.MapAxis(row.GetValue<string>("NotionalDir", "LoadDir", "Load Direction"));


                switch (designType)
                {
                    case eStaticLoadType.Dead:
                    case eStaticLoadType.Live:
                    case eStaticLoadType.Reducible_live:
                    case eStaticLoadType.Roof_live:
                    case eStaticLoadType.Superimposed_dead:
                    case eStaticLoadType.Snow:
                    case eStaticLoadType.Other:
                    case eStaticLoadType.Construction:
                        // All these design types share one Gravity class. MapGravityLoadType
                        // records which specific kind (dead, live, snow and so on) it is.
                        Gravity gLoadpattern = new Gravity();
                        gLoadpattern.Type = EnumMapper.MapGravityLoadType(designType);
                        gLoadpattern.Name = name;
                        gLoadpattern.SelfWeightMultiplier = selfWtMult.Value;
                        Building.LoadPatterns.Add(gLoadpattern);
                        if (Source == eSource.Etabs9)
                        {
                            LinearStaticLoadCase lsLoadCase = new LinearStaticLoadCase();
                            lsLoadCase.Name = name;
                            // The load case refers to the pattern object itself with a factor of
                            // 1.0, so the case and the pattern have the same name and the same
                            // loading.
                            lsLoadCase.LoadPatterns.Add(gLoadpattern, 1.0);
                            Building.LoadCases.Add(lsLoadCase);
                        }
                        break;
                    case eStaticLoadType.Notional:
                        Notional nloadPattern = new Notional();
                        nloadPattern.Name = name;
                        nloadPattern.SelfWeightMultiplier = selfWtMult.Value;
                        if (Source == eSource.Etabs9)
                        {
                            // For Etabs9 the base load of a notional pattern is the pattern whose
                            // name equals the auto-load text. The search covers only patterns
                            // already added, so the base pattern must appear earlier in the table
                            // or BaseLoad stays null. Other sources leave BaseLoad unset.
                            nloadPattern.BaseLoad = Building.LoadPatterns.Find(p => p.Name == strAutoLoad);
                        }
                        nloadPattern.LoadRatio = loadRatio;
                        nloadPattern.LoadDirection = loadDir;
                        Building.LoadPatterns.Add(nloadPattern);
                        break;

                    case eStaticLoadType.Seismic:
                    case eStaticLoadType.Seismic_drift:
                        {

                            // The seismic subtype comes from the auto-load value. Any value other
                            // than the four handled here adds no pattern at all for that row.
                            if (autoLoad == eStaticQuakeAutoLoad.USER_COEFF)
                            {
                                UserCoefficient qLoadpattern = new UserCoefficient();
                                qLoadpattern.Name = name;
                                qLoadpattern.SelfWeightMultiplier = selfWtMult.Value;
                                Building.LoadPatterns.Add(qLoadpattern);
                                if (Source == eSource.Etabs9)
                                {
                                    LinearStaticLoadCase lsLoadCase = new LinearStaticLoadCase();
                                    lsLoadCase.Name = name;
                                    lsLoadCase.LoadPatterns.Add(qLoadpattern, 1.0);
                                    Building.LoadCases.Add(lsLoadCase);
                                }
                            }
                            else if (autoLoad == eStaticQuakeAutoLoad.USER_LOADS)
                            {
                                UserLoad qLoadpattern = new UserLoad();
                                qLoadpattern.Name = name;
                                qLoadpattern.SelfWeightMultiplier = selfWtMult.Value;
                                Building.LoadPatterns.Add(qLoadpattern);
                                if (Source == eSource.Etabs9)
                                {
                                    LinearStaticLoadCase lsLoadCase = new LinearStaticLoadCase();
                                    lsLoadCase.Name = name;
                                    lsLoadCase.LoadPatterns.Add(qLoadpattern, 1.0);
                                    Building.LoadCases.Add(lsLoadCase);
                                }
                            }
                            else if (autoLoad == eStaticQuakeAutoLoad.UBC)
                            {
                                UBC94 qLoadpattern = new UBC94();
                                qLoadpattern.Name = name;
                                qLoadpattern.SelfWeightMultiplier = selfWtMult.Value;
                                Building.LoadPatterns.Add(qLoadpattern);
                                if (Source == eSource.Etabs9)
                                {
                                    LinearStaticLoadCase lsLoadCase = new LinearStaticLoadCase();
                                    lsLoadCase.Name = name;
                                    lsLoadCase.LoadPatterns.Add(qLoadpattern, 1.0);
                                    Building.LoadCases.Add(lsLoadCase);
                                }
                            }
                            else if (autoLoad == eStaticQuakeAutoLoad.None)
                            {
                                // The fully qualified name picks the load pattern class None, not
                                // the None value of the auto-load enum used in the condition
                                // above.
                                BuildingModel.Loads.None qLoadpattern = new BuildingModel.Loads.None();
                                qLoadpattern.Name = name;
                                qLoadpattern.SelfWeightMultiplier = selfWtMult.Value;
                                Building.LoadPatterns.Add(qLoadpattern);
                            }
                            break;
                        }
                    // Unknown design types are skipped, as are any types not listed (via default),
                    // so those rows leave no pattern behind.
                    case eStaticLoadType.Unknown:
                        break;
                    case eStaticLoadType.Temperature:
                        // Temperature and wind patterns only carry a name and self weight
                        // multiplier. No auto-load or load direction data is stored on them, and
                        // no Etabs9 load case is created.
                        BuildingModel.Loads.Temperature tLoadpattern = new BuildingModel.Loads.Temperature();
                        tLoadpattern.Name = name;
                        tLoadpattern.SelfWeightMultiplier = selfWtMult.Value;
                        Building.LoadPatterns.Add(tLoadpattern);
                        break;
                    case eStaticLoadType.Wind:
                        Wind wLoadpattern = new Wind();
                        wLoadpattern.Name = name;
                        wLoadpattern.SelfWeightMultiplier = selfWtMult.Value;
                        Building.LoadPatterns.Add(wLoadpattern);
                        break;
                    default:
                        break;
                }

            }


        }


    }
}
