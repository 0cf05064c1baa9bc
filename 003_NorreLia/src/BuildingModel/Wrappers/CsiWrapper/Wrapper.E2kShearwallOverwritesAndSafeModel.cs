/*
 * Builds the in-memory building model from two sources. One is the E2k text model's "Pier Section
 * Assignments" block, which becomes a design overwrite on each matching shear-wall pier. The other
 * is a set of SAFE tables, which become the Foundation model. Each SAFE method reads one table
 * through GetTable and walks its rows, then adds or updates objects in Foundation collections.
 * References between objects are resolved by name or label against collections that earlier calls
 * filled, so nodes must be loaded before lines, areas and strips, materials before sections, and
 * slabs and slab sections before slab assignments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using BuildingModel.FoundationModel.Assignments;
using BuildingModel.FoundationModel.Loads;
using BuildingModel.FoundationModel.Properties;
using BuildingModel.FoundationModel.Section;
using BuildingModel.FoundationModel.Structure;
using BuildingModel.Loads;
using BuildingModel.Material;
using BuildingModel.Overwrite;
using BuildingModel.Section;
using BuildingModel.Structure;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        /// <summary>
        /// Turns the pier section assignment lines into one General or Uniform overwrite per pier
        /// and story, and attaches it to the matching pier in Building.Stories. Stories, pier
        /// elements, SdSections, Rebars and Materials must already be filled, because every
        /// reference here is resolved by name against them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillShearwallDesignOverwrites()
        {
            // Only the first block whose header contains this text is used; with no such block the
            // method leaves every pier untouched.
            var actionPierSection = _e2k.Blocks.Find(x => x.Header.Contains("Pier Section Assignments"));
            if (actionPierSection == null)
                return;
            // Each pass starts at one line, but the work for a pier is keyed by its pier and story
            // names. When several lines of the same pier carry PIERTYPE, the overwrite is rebuilt
            // from scratch each time and assigned again, with the same merged result.
            for (var i = 0; i < actionPierSection.Body.Count; i++)
            {
                var lineI = actionPierSection.Body[i];

                var pierData = lineI.GetE2kValue<string>("PIERDATA", 2);
                // PIERDATA must give exactly two values, the pier name at index 0 and the story
                // name at index 1. Lines with any other count are never treated as a starting
                // line.
                if (!pierData.Found || pierData.Values.Count != 2)
                {
                    continue;
                }


                // Only a line carrying PIERTYPE triggers building an overwrite. Lines without it
                // still contribute their values through the grouping loop below.
                var pierType = lineI.GetE2kValue<string>("PIERTYPE");
                if (pierType.Found)
                {
                    var pierName = pierData.Values[0];
                    var storyName = pierData.Values[1];
                    // If the story or pier is not in the model, the assignment is dropped silently
                    // and nothing is attached.
                    var story = Building.Stories.Find(x => x.Name == storyName);
                    if (story == null)
                        continue;
                    var pierLabel = story.PierElements.Find(x => x.Name == pierName);
                    if (pierLabel == null)
                        continue;


                    // Gathers every line in the block, including the current one, that names the
                    // same pier and story, so that values spread over several lines end up in one
                    // overwrite.
                    var lines = new List<string>();
                    foreach (var line in actionPierSection.Body)
                    {
                        var pn = line.GetE2kValue<string>("PIERDATA", 2);
                        // This match accepts two or more PIERDATA values and compares only the
                        // first two. A line with extra values still joins the group, though it
                        // could never have started one.
                        if (pn.Found && pn.Values.Count >= 2 &&
                            pierData.Values[0] == pn.Values[0] && pierData.Values[1] == pn.Values[1])
                        {
                            lines.Add(line);
                        }
                    }

                    // Both overwrite kinds are filled side by side from the same lines. Which one
                    // is kept is decided only after all lines are read, by the PIERTYPE of the
                    // starting line.
                    var pierOverwriteGeneral = new PierOverwriteGeneral();
                    var pierOverwriteUniform = new PierOverwriteUniform();
                    // Lines are applied in block order, and a later line's value replaces an
                    // earlier one for the same field. Fields that no line mentions keep the
                    // defaults of the new objects.
                    foreach (var l in lines)
                    {
                        var pierSecBottom = l.GetE2kValue<string>("PIERSECTIONBOT");
                        var pierSecTop = l.GetE2kValue<string>("PIERSECTIONTOP");
                        var designCheck = l.GetE2kValue<string>("DESIGNCHECK");
                        var llrf = l.GetE2kValue<double>("LLRF");
                        var seismic = l.GetE2kValue<bool>("SEISMIC");
                        var design = l.GetE2kValue<bool>("DESIGN");
                        var endCornerRebar = l.GetE2kValue<string>("ENDCORNERBAR");
                        var edgeRebar = l.GetE2kValue<string>("EDGEBAR");
                        var edgeSpacing = l.GetE2kValue<double>("EDGESPACING");
                        var clearCover = l.GetE2kValue<double>("CLEARCOVER");
                        var materialUniform = l.GetE2kValue<string>("MATERIALUNIFORM");
                        // The extra arguments of this lookup differ from the other keys, and it is
                        // read separately from DESIGNCHECK. Its result is applied after
                        // DESIGNCHECK below, so within one line it has the last word on the
                        // uniform overwrite.
                        var designCheckUniform = l.GetE2kValue<string>("DESIGNCHECKUNIFORM", 1, "DESIGNCHECK");

                        // Section, rebar and material names are looked up in the building lists. A
                        // name that matches nothing still sets the property, with the null result
                        // of the lookup.
                        if (pierSecBottom.Found)
                        {
                            var section = Building.SdSections.Find(x => x.Name == pierSecBottom.Values[0]);
                            pierOverwriteGeneral.SectionBottom = section;
                        }

                        if (pierSecTop.Found)
                        {
                            var section = Building.SdSections.Find(x => x.Name == pierSecTop.Values[0]);
                            pierOverwriteGeneral.SectionTop = section;
                        }

                        // Check design, design flag, live load reduction and seismic flag are
                        // shared by both overwrite kinds, so each is written to both objects at
                        // once.
                        if (designCheck.Found)
                        {
                            pierOverwriteGeneral.CheckDesign = pierOverwriteUniform.CheckDesign =
                                EnumMapper.MapCheckDesign(designCheck.FirstValue);
                        }

                        if (design.Found)
                        {
                            pierOverwriteGeneral.DesignThisPier =
                                pierOverwriteUniform.DesignThisPier = design.FirstValue;
                        }

                        if (llrf.Found)
                        {
                            pierOverwriteGeneral.LiveLoadReductionFactor = pierOverwriteUniform.LiveLoadReductionFactor =
                                llrf.FirstValue;
                        }

                        if (seismic.Found)
                        {
                            pierOverwriteGeneral.DesignIsSeismic = pierOverwriteUniform.DesignIsSeismic =
                                seismic.FirstValue;
                        }

                        if (endCornerRebar.Found)
                        {
                            var rebar = Building.Rebars.Find(x => x.Name == endCornerRebar.FirstValue);
                            pierOverwriteUniform.EndCornerRebar = rebar;
                        }

                        if (edgeRebar.Found)
                        {
                            var rebar = Building.Rebars.Find(x => x.Name == edgeRebar.FirstValue);
                            pierOverwriteUniform.EdgeRebar = rebar;
                        }

                        if (edgeSpacing.Found)
                        {
                            pierOverwriteUniform.EdgeRebarSpacing = edgeSpacing.FirstValue;
                        }

                        if (clearCover.Found)
                        {
                            pierOverwriteUniform.Cover = clearCover.FirstValue;
                        }

                        if (materialUniform.Found)
                        {
                            var material = Building.Materials.Find(x => x.Name == materialUniform.FirstValue);
                            pierOverwriteUniform.Material = material;
                        }

                        // This runs after the DESIGNCHECK branch for the same line. For example, a
                        // line with DESIGNCHECK and DESIGNCHECKUNIFORM leaves the general
                        // overwrite with the first value and the uniform overwrite with the
                        // second.
                        if (designCheckUniform.Found)
                        {
                            pierOverwriteUniform.CheckDesign = EnumMapper.MapCheckDesign(designCheckUniform.FirstValue);
                        }
                    }


                    // Only General and Uniform attach an overwrite. Any other mapped type leaves
                    // the pier's existing PierOverwrite as it was, and both built objects are
                    // discarded.
                    var pierOverwriteType = EnumMapper.MapPierOverwriteType(pierType.FirstValue);
                    if (pierOverwriteType == ePierOverwriteType.General)
                    {
                        pierLabel.PierOverwrite = pierOverwriteGeneral;
                    }
                    else if (pierOverwriteType == ePierOverwriteType.Uniform)
                    {
                        pierLabel.PierOverwrite = pierOverwriteUniform;
                    }
                }
            }
        }

        #region Foundation

        /// <summary>
        /// Creates one foundation node per row of the point coordinates table, keyed by its point
        /// label. Lines, areas and design strips later find these nodes by that label, so this must
        /// run before them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillPointCoordinates()
        {
            var table = GetTable(eTable.SafeObjectGeometryPointCoordinates);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var point = action.GetValue<string>("Point");
                var globalX = action.GetValue<double>("GlobalX");
                var globalY = action.GetValue<double>("GlobalY");
                var globalZ = action.GetValue<double>("GlobalZ");
                var node = new FoundationModel.Structure.Node();
                node.Label = point;
                node.LocX = globalX;
                node.LocY = globalY;
                node.LocZ = globalZ;
                Foundation.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Creates a foundation beam or column for each row of the line geometry table and links
        /// its two end nodes by point label. Nodes must already be loaded, or the end references
        /// are left empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillLines()
        {
            var table = GetTable(eTable.SafeObjectGeometryLinesGeneral);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var line = action.GetValue<string>("Line");
                var pointI = action.GetValue<string>("PointI");
                var pointJ = action.GetValue<string>("PointJ");
                // Only Beam and Column types create an object. Rows of any other line type are
                // read and then skipped.
                var lineType = EnumMapper.MapLineType(action.GetValue<string>("LineType"));
                var nodeI = Foundation.Nodes.Find(x => x.Label == pointI);
                var nodeJ = Foundation.Nodes.Find(x => x.Label == pointJ);
                if (lineType == eLineType.Beam)
                {
                    var beam = new FoundationModel.Structure.Beam();
                    beam.Label = line;
                    beam.NodeI = nodeI;
                    beam.NodeJ = nodeJ;
                    Foundation.Beams.Add(beam);
                }
                else if (lineType == eLineType.Column)
                {
                    var column = new FoundationModel.Structure.Column();
                    column.Label = line;
                    column.NodeI = nodeI;
                    column.NodeJ = nodeJ;
                    Foundation.Columns.Add(column);
                }
            }
        }

        /// <summary>
        /// Builds foundation slabs from the area geometry table. Each slab collects up to four
        /// corner nodes per row, looked up by point label among the loaded nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillAreas()
        {
            var table = GetTable(eTable.SafeObjectGeometryAreasGeneral);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var label = action.GetValue<string>("Area");
                var point1 = action.GetValue<string>("Point1");
                var point2 = action.GetValue<string>("Point2");
                var point3 = action.GetValue<string>("Point3");
                var point4 = action.GetValue<string>("Point4");
                // Slabs are keyed by area label. A later row with the same label adds its points
                // to the existing slab, so the node order is row order first and then Point1 to
                // Point4 within each row.
                var slab = Foundation.Slabs.Find(x => x.Label == label);
                if (slab == null)
                {
                    slab = new FoundationModel.Structure.Slab();
                    slab.Label = label;
                    Foundation.Slabs.Add(slab);
                }
                // Blank or whitespace point cells are skipped, so a row with only three points
                // adds three nodes rather than an empty entry.
                if (!string.IsNullOrWhiteSpace(point1))
                {
                    var node = Foundation.Nodes.Find(x => x.Label == point1);
                    slab.Nodes.Add(node);
                }
                if (!string.IsNullOrWhiteSpace(point2))
                {
                    var node = Foundation.Nodes.Find(x => x.Label == point2);
                    slab.Nodes.Add(node);
                }
                if (!string.IsNullOrWhiteSpace(point3))
                {
                    var node = Foundation.Nodes.Find(x => x.Label == point3);
                    slab.Nodes.Add(node);
                }
                if (!string.IsNullOrWhiteSpace(point4))
                {
                    var node = Foundation.Nodes.Find(x => x.Label == point4);
                    slab.Nodes.Add(node);
                }

            }
        }

        /// <summary>
        /// Builds design strips from the strip geometry table. Each row adds one part at a node, so
        /// a strip becomes the ordered sequence of its rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillDesignStrips()
        {
            var table = GetTable(eTable.SafeObjectGeometryDesignStrips);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Strip");
                var point = action.GetValue<string>("Point");
                var wbLeft = action.GetValue<double>("WBLeft");
                var wbRight = action.GetValue<double>("WBRight");
                var waLeft = action.GetValue<double>("WALeft");
                var waRight = action.GetValue<double>("WARight");

                // Strips are found by name and created on first sight. Every following row with
                // the same name appends another part to that strip.
                var designStrip = Foundation.DesignStrips.Find(x => x.Name == name);
                if (designStrip == null)
                {
                    designStrip = new DesignStrip();
                    designStrip.Name = name;
                    Foundation.DesignStrips.Add(designStrip);
                }

                // The WA widths are stored as the start widths and the WB widths as the end widths
                // of the part, on both the left and the right side.
                var designStripPart = new DesignStripPart();
                var node = Foundation.Nodes.Find(x => x.Label == point);
                designStripPart.Node = node;
                designStripPart.EndWidthLeft = wbLeft;
                designStripPart.EndWidthRight = wbRight;
                designStripPart.StartWidthLeft = waLeft;
                designStripPart.StartWidthRight = waRight;
                designStrip.DesignStripParts.Add(designStripPart);
            }
        }

        /// <summary>
        /// Reads the concrete material table into Foundation.ConcreteMaterials, one entry per row.
        /// The beam, slab, column and wall section loaders resolve their MatProp names against this
        /// list, so it must be filled before them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillConcreteMaterials()
        {
            var table = GetTable(eTable.SafeMaterialPropertiesConcrete);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Material");
                var youngsModulus = action.GetValue<double>("E");
                var poissonRatio = action.GetValue<double>("U");
                var coefficientOfThermalExpansion = action.GetValue<double>("A");
                var weightPerUnit = action.GetValue<double>("UnitWt");
                var strength = action.GetValue<double>("Fc");
                var isLightWeight = action.GetValue<bool>("LtWtConc");

                var concrete = new Concrete();
                concrete.Name = name;
                concrete.ModulusOfElasticity = youngsModulus;
                concrete.PoissonRatio = poissonRatio;
                concrete.CoeffOfThermalExpansion = coefficientOfThermalExpansion;
                concrete.WeightPerUnitVolume = weightPerUnit;
                concrete.LightWeightConcrete = isLightWeight;

                Foundation.ConcreteMaterials.Add(concrete);
            }
        }

        /// <summary>
        /// Reads the rebar material table into Foundation.RebarMaterials. The beam design data pass
        /// looks up its longitudinal and shear rebar materials here by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillRebarMaterials()
        {
            var table = GetTable(eTable.SafeMaterialPropertiesRebar);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Material");
                var youngsModulus = action.GetValue<double>("E");
                var weightPerUnit = action.GetValue<double>("UnitWt");
                var fy = action.GetValue<double>("Fy");
                var fu = action.GetValue<double>("Fu");

                var rebar = new Material.Rebar();
                rebar.Name = name;
                rebar.ModulusOfElasticity = youngsModulus;
                rebar.WeightPerUnitVolume = weightPerUnit;
                rebar.Fy = fy;
                rebar.Fu = fu;

                Foundation.RebarMaterials.Add(rebar);
            }
        }

        /// <summary>
        /// Fills beam sections in two passes. The first creates each rectangular section with its
        /// concrete material and dimensions; the second adds rebar materials and covers to sections
        /// created in the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillBeamSections()
        {
            var table = GetTable(eTable.SafeBeamProperties02RectangularBeam);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Beam");
                var materialProperty = action.GetValue<string>("MatProp");
                var depth = action.GetValue<double>("Depth");
                var widthTop = action.GetValue<double>("WidthTop");
                var widthBottom = action.GetValue<double>("WidthBot");

                var beam = new FoundationModel.Section.Beam();
                beam.Name = name;
                beam.Material = Foundation.ConcreteMaterials.Find(x => x.Name == materialProperty);
                beam.Depth = depth;
                beam.WidthTop = widthTop;
                beam.WidthBottom = widthBottom;

                Foundation.BeamSections.Add(beam);
            }

            // The design data rows only update existing sections. Each row is matched by beam
            // name, and a row whose name was not in the rectangular table is skipped.
            var tableRebars = GetTable(eTable.SafeBeamProperties06DesignData);
            var tableEnumerableRebars = tableRebars.Data.AsEnumerable();
            foreach (var action in tableEnumerableRebars)
            {
                var name = action.GetValue<string>("Beam");
                var matRebarL = action.GetValue<string>("MatRebarL");
                var matRebarS = action.GetValue<string>("MatRebarS");
                var coverTop = action.GetValue<double>("CoverTop");
                var coverBot = action.GetValue<double>("CoverBot");

                var beam = Foundation.BeamSections.Find(x => x.Name == name);
                if (beam == null)
                    continue;
                beam.RebarMaterialLongitudinal = Foundation.RebarMaterials.Find(x => x.Name == matRebarL);
                beam.RebarMaterialShear = Foundation.RebarMaterials.Find(x => x.Name == matRebarS);
                beam.CoverTop = coverTop;
                beam.CoverBottom = coverBot;
            }
        }

        /// <summary>
        /// Fills slab sections in two passes. The general table creates every section with its
        /// thick-plate flag, and the solid slab table then adds material and thickness to those
        /// sections by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillSlabSections()
        {
            var table = GetTable(eTable.SafeSlabPropertiesGeneral);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Slab");
                var thickPlate = action.GetValue<bool>("ThickPlate");

                var slab = new FoundationModel.Section.Slab();
                slab.Name = name;
                slab.ThickPlate = thickPlate;

                Foundation.SlabSections.Add(slab);
            }
            // This second pass creates nothing. It relies on each solid slab name having been
            // added by the general table above.
            var table2 = GetTable(eTable.SafeSlabPropertiesSolidSlabs);
            var tableEnumerable2 = table2.Data.AsEnumerable();
            foreach (var action in tableEnumerable2)
            {
                var name = action.GetValue<string>("Slab");
                var matName = action.GetValue<string>("MatProp");
                var thickness = action.GetValue<double>("Thickness");


                // The section found here is the object created in the first pass, so the material
                // and thickness set on it are seen by later slab assignments.
                var slab = Foundation.SlabSections.Find(x => x.Name == name);
                slab.Material = Foundation.ConcreteMaterials.Find(x => x.Name == matName);
                slab.Thickness = thickness;
            }
        }
        /// <summary>
        /// Loads bar sizes, each with its area and diameter, into Foundation.Rebars. This list is
        /// separate from Foundation.RebarMaterials, which holds material strengths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillRebars()
        {
            var table = GetTable(eTable.ReinforcingBarSizes);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("RebarID");
                var area = action.GetValue<double>("Area");
                var diameter = action.GetValue<double>("Diameter");

                var rebar = new Section.Rebar();
                rebar.Name = name;
                rebar.Area = area;
                rebar.Diameter = diameter;

                Foundation.Rebars.Add(rebar);
            }
        }

        /// <summary>
        /// Creates a column section for each row of the rectangular column table, with its concrete
        /// material found by name and its two section dimensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillColumnSections()
        {
            var table = GetTable(eTable.SafeColumnProperties02Rectangular);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Column");
                var matName = action.GetValue<string>("MatProp");
                var dim2 = action.GetValue<double>("SecDim2");
                var dim3 = action.GetValue<double>("SecDim3");
                var autoRigid = action.GetValue<bool>("AutoRigid");
                var autoDrop = action.GetValue<bool>("AutoDrop");
                var includeCap = action.GetValue<bool>("IncludeCap");

                var column = new FoundationModel.Section.Column();
                column.Name = name;
                column.Material = Foundation.ConcreteMaterials.Find(x => x.Name == matName);
                column.Dimension2 = dim2;
                column.Dimension3 = dim3;

                Foundation.ColumnSections.Add(column);
            }
        }

        /// <summary>
        /// Creates a wall section for each row of the wall table, with its thickness and a concrete
        /// material found by name among the loaded concrete materials.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillWallSections()
        {
            var table = GetTable(eTable.SafeWallProperties);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Wall");
                var matName = action.GetValue<string>("MatProp");
                var thickness = action.GetValue<double>("Thickness");

                var wall = new FoundationModel.Section.Wall();
                wall.Name = name;
                wall.Material = Foundation.ConcreteMaterials.Find(x => x.Name == matName);
                wall.Thickness = thickness;

                Foundation.WallSections.Add(wall);
            }
        }

        /// <summary>
        /// Creates one soil property per row, holding its name and subgrade modulus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillSoilProperties()
        {
            var table = GetTable(eTable.SafeSoilProperties);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Soil");
                var subgrade = action.GetValue<double>("Subgrade");

                var soil = new FoundationModel.Properties.Soil();
                soil.Name = name;
                soil.SubgradeModulus = subgrade;

                Foundation.SoilProperties.Add(soil);
            }
        }

        /// <summary>
        /// Creates one line spring per row. The vertical and rotational stiffness columns go into
        /// the matching constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillSpringLine()
        {
            var table = GetTable(eTable.SafeSpringPropertiesLine);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Spring");
                var vertStiff = action.GetValue<double>("VertStiff");
                var rotStiff = action.GetValue<double>("RotStiff");

                var spring = new SpringLine();
                spring.Name = name;
                spring.RotationalConstant = rotStiff;
                spring.VerticalConstant = vertStiff;

                Foundation.SpringLines.Add(spring);
            }
        }
        /// <summary>
        /// Creates one point spring per row, holding the three translational and three rotational
        /// values read from the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillSpringPoint()
        {
            var table = GetTable(eTable.SafeSpringPropertiesPoint);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Spring");
                var Ux = action.GetValue<double>("Ux");
                var Uy = action.GetValue<double>("Uy");
                var Uz = action.GetValue<double>("Uz");
                var Rx = action.GetValue<double>("Rx");
                var Ry = action.GetValue<double>("Ry");
                var Rz = action.GetValue<double>("Rz");

                var spring = new SpringPoint();
                spring.Name = name;
                spring.Ux = Ux;
                spring.Uy = Uy;
                spring.Uz = Uz;
                spring.Rx = Rx;
                spring.Ry = Ry;
                spring.Rz = Rz;

                Foundation.SpringPoints.Add(spring);
            }
        }

        /// <summary>
        /// Converts the load pattern table into Foundation.LoadPatterns. The mapped static type
        /// decides which load class is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillLoadCases()
        {
            var table = GetTable(eTable.SafeLoadPatterns);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("LoadPat");
                var loadType = EnumMapper.MapStaticLoadType(action.GetValue<string>("Type"));
                var selfWtMult = action.GetValue<double>("SelfWtMult");

                // Dead, live, reducible live, roof live, superimposed dead, snow, other and
                // notional patterns all become Gravity loads, and their gravity subtype is mapped
                // from the static type.
                switch (loadType)
                {
                    case eStaticLoadType.Dead:
                    case eStaticLoadType.Live:
                    case eStaticLoadType.Reducible_live:
                    case eStaticLoadType.Roof_live:
                    case eStaticLoadType.Superimposed_dead:
                    case eStaticLoadType.Snow:
                    case eStaticLoadType.Other:
                    case eStaticLoadType.Notional:
                        var gravity = new Gravity();
                        gravity.Type = EnumMapper.MapGravityLoadType(loadType);
                        gravity.Name = name;
                        gravity.SelfWeightMultiplier = selfWtMult;
                        Foundation.LoadPatterns.Add(gravity);
                        break;
                    // Seismic and seismic drift patterns become UserLoad objects that carry only a
                    // name and a self-weight multiplier.
                    case eStaticLoadType.Seismic:
                    case eStaticLoadType.Seismic_drift:
                        var userLoad = new UserLoad();
                        userLoad.Name = name;
                        userLoad.SelfWeightMultiplier = selfWtMult;
                        Foundation.LoadPatterns.Add(userLoad);
                        break;
                    // Unknown types are skipped, and so is any type not listed in the cases above,
                    // so such patterns never reach the foundation model.
                    case eStaticLoadType.Unknown:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds load combinations from the combination table, where each row adds one load with
        /// its scale factor to a named combination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillLoadCombinations()
        {
            var table = GetTable(eTable.SafeLoadCombinations);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var name = action.GetValue<string>("Combo");
                var loadPattern = action.GetValue<string>("Load");
                var scaleFactor = action.GetValue<double>("SF");

                // A combination is created on the first row that names it. Later rows with the
                // same name add their factors to it, so a combination listed on three rows ends
                // with three entries.
                var combo = Foundation.LoadCombinations.Find(x => x.Name == name);
                if (combo == null)
                {
                    combo = new FoundationModel.Loads.Combo();
                    combo.Name = name;
                    Foundation.LoadCombinations.Add(combo);
                }
                // The load is looked up by name in Foundation.LoadCases, and the factor is stored
                // against whatever that lookup returns.
                var loadCase = Foundation.LoadCases.Find(x => x.Name == loadPattern);
                combo.LoadCaseFactors.Add(loadCase, scaleFactor);
            }
        }

        /// <summary>
        /// Attaches a slab section to each foundation slab by name. Slab geometry and slab sections
        /// must both be loaded before this runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SafeFillSlabAssignment()
        {
            var table = GetTable(eTable.SafeSlabPropertyAssignments);
            var tableEnumerable = table.Data.AsEnumerable();
            foreach (var action in tableEnumerable)
            {
                var label = action.GetValue<string>("Area");
                var secName = action.GetValue<string>("SlabProp");

                // The area label finds the slab made from the area geometry table, and the section
                // name finds the section built by the slab section loader.
                var slab = Foundation.Slabs.Find(x => x.Label == label);
                var slabSection = Foundation.SlabSections.Find(x => x.Name == secName);
                slab.Section = slabSection;
            }
        }

        #endregion
    }
}
