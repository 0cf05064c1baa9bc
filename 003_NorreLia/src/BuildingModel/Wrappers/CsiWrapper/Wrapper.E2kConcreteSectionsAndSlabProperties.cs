/*
 * Reads the concrete section, section designer and shell property blocks of the parsed E2k text in
 * _e2k and writes their data onto the Building model. Each method finds one block by its header
 * prefix, walks its body lines, and pulls keyword values with Ops.GetE2kValue, checking Found
 * before relying on most optional values. Concrete section lines become rebar patterns and rebar
 * materials on frame sections that must already be in Building.FrameSections. Slab lines update
 * existing area sections or add new Slab objects. Bars are matched by area, or by name when Source
 * is Etabs9, and an unmatched area is added to Building.Rebars as a new user-type bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BuildingModel.Material;
using BuildingModel.RebarPattern;
using BuildingModel.Section;
using BuildingModel.Structure;
using UnitsNet;
using BuildingModel.Geometry;
using UnitsNet.Units;
using ETABSv1;
using System.Runtime.CompilerServices;

namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// This class holds all the structural information from an ETABS file.
    /// </summary>
    public partial class Wrapper
    {
        #region E2k

        /// <summary>
        /// Handles each CONCRETESECTION line. First it builds a rectangular or circular column
        /// rebar pattern from the PATTERN value, together with any bars it needs. Then it attaches
        /// rebar materials, the design type and that pattern to the frame section of the same name.
        /// Rectangular beams get a BeamRebarPattern built from the top and bottom covers instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillConcreteSections()
        {
            // Find returns the first block whose header starts with this prefix; when the file has
            // no such block the method returns at once and nothing is filled.
            E2kBlock block = _e2k.Blocks.Find(b => b.Header.StartsWith("$ CONCRETE SECTIONS"));
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                String item = block.Body[i];
                E2kParameterValue<String> sectionName = Ops.GetE2kValue<String>(item, "CONCRETESECTION", 1);
                // Lines with no CONCRETESECTION name are skipped, so only section definition lines
                // reach the parsing below.
                if (!sectionName.Found) continue;
                E2kParameterValue<String> longBarMaterial = Ops.GetE2kValue<String>(item, "LONGBARMATERIAL", 1);
                E2kParameterValue<String> confBarMaterial = Ops.GetE2kValue<String>(item, "CONFINEBARMATERIAL", 1);
                E2kParameterValue<String> sectionType = Ops.GetE2kValue<String>(item, "TYPE", 1);
                E2kParameterValue<Double> coverTop = Ops.GetE2kValue<Double>(item, "COVERTOP", 1);
                E2kParameterValue<Double> coverBottom = Ops.GetE2kValue<Double>(item, "COVERBOTTOM", 1);
                E2kParameterValue<String> sectionPattern = Ops.GetE2kValue<String>(item, "PATTERN", 1);
                E2kParameterValue<String> confType = Ops.GetE2kValue<String>(item, "TRANSREINF", 1);
                E2kParameterValue<String> designType = Ops.GetE2kValue<String>(item, "DESIGNCHECK", 1);
                // COVER is read apart from COVERTOP and COVERBOTTOM: it feeds only the column
                // patterns, while the top and bottom values feed only the beam pattern.
                E2kParameterValue<Double> cover = Ops.GetE2kValue<Double>(item, "COVER", 1);
                
                E2kParameterValue<Double> longArea = Ops.GetE2kValue<Double>(item, "LONGBARAREA", 1);
                E2kParameterValue<Double> cornerArea = Ops.GetE2kValue<Double>(item, "CORNERBARAREA", 1);
                E2kParameterValue<Double> confArea = Ops.GetE2kValue<Double>(item, "CONFINEBARAREA", 1);
                E2kParameterValue<Double> confSpacing = Ops.GetE2kValue<Double>(item, "CONFINEBARSPACING", 1);
                E2kParameterValue<Int32> numConf3 = Ops.GetE2kValue<Int32>(item, "NUMCONFINEBARS3", 1);
                E2kParameterValue<Int32> numConf2 = Ops.GetE2kValue<Int32>(item, "NUMCONFINEBARS2", 1);

                // These four area values are used only as the beam's top and bottom, left and
                // right overrides further down.
                E2kParameterValue<Double> rectRebarTopLeft = Ops.GetE2kValue<Double>(item, "ATI", 1);
                E2kParameterValue<Double> rectRebarBottomLeft = Ops.GetE2kValue<Double>(item, "ABI", 1);
                E2kParameterValue<Double> rectRebarTopRight = Ops.GetE2kValue<Double>(item, "ATJ", 1);
                E2kParameterValue<Double> rectRebarBottomRight = Ops.GetE2kValue<Double>(item, "ABJ", 1);

                E2kParameterValue<String> rebar = Ops.GetE2kValue<String>(item, "REBAR", 1);
                E2kParameterValue<String> cornerRebar = Ops.GetE2kValue<String>(item, "CORNERREBAR", 1);

                

                // The three enums are mapped from FirstValue whether or not each keyword was
                // found, and the same results serve every branch below.
                eLineType lineType = EnumMapper.MapLineType(sectionType.FirstValue);
                eCheckDesign checkDesign = EnumMapper.MapCheckDesign(designType.FirstValue);
                eColumnLateralReinforcement latReinforcement = EnumMapper.MapColumnLateralReinforcement(confType.FirstValue);

                RectangleColumnRebarPattern rectPattern = null;
                CircleColumnRebarPattern circlePattern = null;

                if (sectionPattern.Found)
                {
                    // PATTERN is split on '-' and the first token picks the shape. For example,
                    // "R-4-6" gives a rectangular pattern with 4 bars in the 2 direction and 6 in
                    // the 3 direction, and "C-12" gives a circular pattern with 12 bars.
                    String[] splitString = sectionPattern.FirstValue.Split('-');
                    if (splitString[0] == "R")
                    {
                        rectPattern = new RectangleColumnRebarPattern();
                        //  We get the number of bars in 2 Dir
                        Int32 x = 0;
                        // When a token does not parse, TryParse sets x to 0, so that direction
                        // ends up with no bars.
                        Int32.TryParse(splitString[1], out x);
                        //  we get the number of bars in 3 Dir
                        Int32 y = 0;
                        Int32.TryParse(splitString[2], out y);
                        rectPattern.LongNumBars2Dir = x;
                        rectPattern.LongNumBars3Dir = y;

                        rectPattern.LateralReinforcement = latReinforcement;

                        rectPattern.ConfinementSpacing = confSpacing.FirstValue;

                        // The confinement bar counts are set only when present, so a missing count
                        // keeps the pattern's own default.
                        if (numConf2.Found)
                        {
                            rectPattern.ConfNumBars2Dir = numConf2.FirstValue;
                        }

                        if (numConf3.Found)
                        {
                            rectPattern.ConfNumBars3Dir = numConf3.FirstValue;
                        }

                        //  We add the rebars to the collection
                        if (longArea.Found)
                        {
                            // Bars are shared by area: the first rebar in Building.Rebars whose
                            // Area equals this value exactly is reused. Only when none matches is
                            // a new user-type bar added, and later sections with the same area
                            // then find and reuse it.
                            BuildingModel.Section.Rebar edgeRebar = Building.Rebars.Find(r => r.Area == longArea.FirstValue);
                            if (edgeRebar == null)
                            {
                                edgeRebar = new BuildingModel.Section.Rebar();
                                edgeRebar.Name = UserTypeRebarName;
                                edgeRebar.Area = longArea.FirstValue;
                                edgeRebar.IsUserType = true;
                                Building.Rebars.Add(edgeRebar);
                            }
                            rectPattern.EdgeRebar = edgeRebar;
                            // Without CORNERBARAREA the corners reuse the edge bar; when
                            // CORNERBARAREA is present, the block below replaces this choice with
                            // its own bar.
                            if (!cornerArea.Found)
                            {
                                rectPattern.CornerRebar = edgeRebar;
                            }
                        }

                        if (cornerArea.Found)
                        {
                            BuildingModel.Section.Rebar cornerRebarObj = Building.Rebars.Find(r => r.Area == cornerArea.FirstValue);
                            if (cornerRebarObj == null)
                            {
                                cornerRebarObj = new BuildingModel.Section.Rebar();
                                cornerRebarObj.Name = UserTypeRebarName;
                                cornerRebarObj.Area = cornerArea.FirstValue;
                                cornerRebarObj.IsUserType = true;
                                Building.Rebars.Add(cornerRebarObj);
                            }
                            rectPattern.CornerRebar = cornerRebarObj;
                        }

                        // The confinement bar is matched or created by area the same way as the
                        // edge and corner bars.
                        if (confArea.Found)
                        {
                            BuildingModel.Section.Rebar confinementRebar = Building.Rebars.Find(r => r.Area == confArea.FirstValue);
                            if (confinementRebar == null)
                            {
                                confinementRebar = new BuildingModel.Section.Rebar();
                                confinementRebar.Name = UserTypeRebarName;
                                confinementRebar.Area = confArea.FirstValue;
                                confinementRebar.IsUserType = true;
                                Building.Rebars.Add(confinementRebar);
                            }
                            rectPattern.ConfinementRebar = confinementRebar;
                        }


                        // For Etabs9 files, REBAR and CORNERREBAR give bar names instead of areas.
                        // A name lookup here replaces any bar chosen by area above. A name that
                        // matches nothing sets the bar to null.
                        if (Source == eSource.Etabs9)
                        {
                            if (rebar.Found)
                            {
                                BuildingModel.Section.Rebar edgeRebar = Building.Rebars.Find(r => r.Name == rebar.FirstValue);
                                rectPattern.EdgeRebar = edgeRebar;

                                if (cornerRebar.Found)
                                {
                                    BuildingModel.Section.Rebar cornerRebarObj = Building.Rebars.Find(r => r.Name == cornerRebar.FirstValue);
                                    rectPattern.CornerRebar = cornerRebarObj;
                                }
                                else
                                {
                                    rectPattern.CornerRebar = edgeRebar;
                                }
                            }
                        }


                        // In Etabs9 files COVER is taken as the distance to the bar centre.
                        // Otherwise it is the clear cover, and the centre distance is derived only
                        // when both the edge and the confinement bar are known.
                        if (cover.Found)
                        {
                            if (Source == eSource.Etabs9)
                            {
                                rectPattern.CoverToCenter = cover.FirstValue;
                            }
                            else
                            {
                                rectPattern.ClearCover = cover.FirstValue;
                                if (rectPattern.EdgeRebar != null && rectPattern.ConfinementRebar != null)
                                {
                                    // Diameters come from areas through A = πr². Example: an edge
                                    // area of 314.16 gives radius 10, and a confinement area of
                                    // 78.54 gives diameter 10. A clear cover of 40 then gives
                                    // CoverToCenter 40 + 10 + 10 = 60.
                                    Double edgeRebarRadius = Math.Sqrt(rectPattern.EdgeRebar.Area / Math.PI);
                                    Double confinementDiameter = 2 * Math.Sqrt(rectPattern.ConfinementRebar.Area / Math.PI);
                                    rectPattern.CoverToCenter = cover.FirstValue + confinementDiameter + edgeRebarRadius;
                                }
                            }
                        }
                    }
                    else if (splitString[0] == "C")
                    {
                        // A circular pattern uses a single bar size for all its bars, so only the
                        // second token, the total bar count, is read.
                        circlePattern = new CircleColumnRebarPattern();
                        //  We get the number of bars
                        Int32 x = 0;
                        Int32.TryParse(splitString[1], out x);
                        circlePattern.NumberRebars = x;

                        circlePattern.LateralReinforcement = latReinforcement;

                        // The longitudinal bar is matched or created by area exactly as for the
                        // rectangular edge bar.
                        if (longArea.Found)
                        {
                            BuildingModel.Section.Rebar rebarObj = Building.Rebars.Find(r => r.Area == longArea.FirstValue);
                            if (rebarObj == null)
                            {
                                rebarObj = new BuildingModel.Section.Rebar();
                                rebarObj.Name = UserTypeRebarName;
                                rebarObj.Area = longArea.FirstValue;
                                rebarObj.IsUserType = true;
                                Building.Rebars.Add(rebarObj);
                            }
                            circlePattern.Rebar = rebarObj;
                        }

                        if (confArea.Found)
                        {
                            BuildingModel.Section.Rebar confinementRebar = Building.Rebars.Find(r => r.Area == confArea.FirstValue);
                            if (confinementRebar == null)
                            {
                                confinementRebar = new BuildingModel.Section.Rebar();
                                confinementRebar.Name = UserTypeRebarName;
                                confinementRebar.Area = confArea.FirstValue;
                                confinementRebar.IsUserType = true;
                                Building.Rebars.Add(confinementRebar);
                            }
                            circlePattern.ConfinementRebar = confinementRebar;
                        }

                        // For Etabs9 files the bar named by REBAR replaces whatever bar was
                        // matched by area.
                        if (Source == eSource.Etabs9)
                        {
                            BuildingModel.Section.Rebar rebarObj = Building.Rebars.Find(r => r.Name == rebar.FirstValue);
                            circlePattern.Rebar = rebarObj;
                        }

                        if (cover.Found)
                        {
                            if (Source == eSource.Etabs9)
                            {
                                circlePattern.CoverToCenter = cover.FirstValue;
                            }
                            else
                            {
                                circlePattern.ClearCover = cover.FirstValue;
                                // Same rule as the rectangular case: CoverToCenter = clear cover +
                                // confinement bar diameter + longitudinal bar radius. It is set
                                // only when both bars are known; otherwise only ClearCover is
                                // stored.
                                if (circlePattern.Rebar != null && circlePattern.ConfinementRebar != null)
                                {
                                    Double edgeRebarRadius = Math.Sqrt(circlePattern.Rebar.Area / Math.PI);
                                    Double confinementDiameter =
                                        2 * Math.Sqrt(circlePattern.ConfinementRebar.Area / Math.PI);
                                    circlePattern.CoverToCenter = cover.FirstValue + confinementDiameter + edgeRebarRadius;
                                }
                            }
                        }
                    }
                }

                // The frame section must already be in Building.FrameSections. For a name with no
                // match the line is skipped after its pattern is built, and any bars created for
                // it stay in Building.Rebars.
                IFrameSection frameSection = Building.FrameSections.Find(f => f.Name == sectionName.FirstValue);

                if (frameSection == null) continue;

                String confMatName = confBarMaterial.FirstValue;
                String longMatName = longBarMaterial.FirstValue;
                // For Etabs9 files the names from LONGBARMATERIAL and CONFINEBARMATERIAL are
                // replaced by the section's own material name plus a suffix, so the rebar
                // materials must exist under those derived names. With no section material, the
                // names read from the line stay in use.
                if (Source == eSource.Etabs9)
                {
                    if (frameSection.Material != null)
                    {
                        longMatName = frameSection.Material.Name + LongRebarMatSuffix;
                        confMatName = frameSection.Material.Name + ConfRebarMatSuffix;
                    }
                }

                // The as cast yields null when the name matches no material or matches one that is
                // not a rebar material, and that null is then stored on the section.
                BuildingModel.Material.Rebar reinfLong = Building.Materials.Find(m => m.Name == longMatName) as BuildingModel.Material.Rebar;
                BuildingModel.Material.Rebar reinfConf = Building.Materials.Find(m => m.Name == confMatName) as BuildingModel.Material.Rebar;

                // A column takes whichever pattern was built, whatever its own shape, so a
                // CircleColumn with an R pattern gets a rectangular pattern. When PATTERN was
                // absent, or named neither R nor C, the column keeps its existing pattern.
                if (frameSection is RectangleColumn)
                {
                    RectangleColumn column = frameSection as RectangleColumn;
                    column.LongitudinalRebarMaterial = reinfLong;
                    column.ConfinementRebarMaterial = reinfConf;
                    column.ReinforcementType = checkDesign;
                    if (rectPattern != null)
                    {
                        column.RebarPattern = rectPattern;
                    }
                    else if (circlePattern != null)
                    {
                        column.RebarPattern = circlePattern;
                    }
                }
                else if (frameSection is CircleColumn)
                {
                    CircleColumn column = frameSection as CircleColumn;
                    column.LongitudinalRebarMaterial = reinfLong;
                    column.ConfinementRebarMaterial = reinfConf;
                    column.ReinforcementType = checkDesign;
                    if (rectPattern != null)
                    {
                        column.RebarPattern = rectPattern;
                    }
                    else if (circlePattern != null)
                    {
                        column.RebarPattern = circlePattern;
                    }
                }
                else if (frameSection is RectangleBeam)
                {
                    // Each beam line replaces the beam's pattern with a new one. Its values come
                    // from FirstValue whether or not each keyword was found. Frame sections of any
                    // type other than these three receive nothing from the line.
                    RectangleBeam beam = frameSection as RectangleBeam;
                    beam.RebarMaterialLong = reinfLong;
                    beam.RebarMaterialConf = reinfConf;
                    BeamRebarPattern beamRebarPat = new BeamRebarPattern();
                    beamRebarPat.CoverToCenterBottom = coverBottom.FirstValue;
                    beamRebarPat.CoverToCenterTop = coverTop.FirstValue;
                    beamRebarPat.BottomLeftOverride = rectRebarBottomLeft.FirstValue;
                    beamRebarPat.BottomRightOverride = rectRebarBottomRight.FirstValue;
                    beamRebarPat.TopLeftOverride = rectRebarTopLeft.FirstValue;
                    beamRebarPat.TopRightOverride = rectRebarTopRight.FirstValue;
                    beam.RebarPattern = beamRebarPat;
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillPierSections()
        {
            E2kBlock block = _e2k.Blocks.Find(b => b.Header.StartsWith("$ PIER SECTIONS "));
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                String item = block.Body[i];
                E2kParameterValue<String> pierName = Ops.GetE2kValue<String>(item, "PIERSECTION", 1);
                if (!pierName.Found) continue;
                E2kParameterValue<String> baseMaterial = Ops.GetE2kValue<String>(item, "BASEMATERIAL", 1);
            }
        }


        /// <summary>
        /// Builds one SDSection for each pier-type section designer definition. The definition
        /// line, holding TYPE "PIER", is followed by lines for the same SDSECTION that describe
        /// polygon shapes and single rebars. These are parsed into the section's lists, and the
        /// section is then appended to Building.SdSections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillSectionDesignerSections()
        {
            E2kBlock block = _e2k.Blocks.Find(b => b.Header.StartsWith("$ SECTION DESIGNER SECTIONS"));
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                String item = block.Body[i];
                // Only lines containing TYPE "PIER" start a section. Every other line, including
                // the shape lines of a pier section already consumed below, is skipped by the
                // outer loop.
                if (item.Contains("TYPE \"PIER\""))
                {
                    E2kParameterValue<String> sdSection = Ops.GetE2kValue<String>(item, "SDSECTION", 1);
                    if (!sdSection.Found) continue;
                    E2kParameterValue<String> baseMaterial = Ops.GetE2kValue<String>(item, "BASEMATERIAL", 1);
                    List<String> sectionLines = new List<string>();
                    // Every following body line whose text names this same SDSECTION is collected
                    // into sectionLines, starting with the header line itself. The loop stops at the first
                    // line for another section or at the end of the block.
                    do
                    {
                        sectionLines.Add(item);
                        i++;
                        if (i == block.Body.Count) break;
                        item = block.Body[i];
                    } while (item.Contains("SDSECTION \"" + sdSection.FirstValue + "\""));

                    SDSection section = new SDSection();
                    // BaseMaterial, and likewise each shape's Material below, is null when the
                    // name matches no material in Building.Materials.
                    section.BaseMaterial = Building.Materials.Find(m => m.Name == baseMaterial.FirstValue);
                    section.Name = sdSection.FirstValue;
                    // The loop starts at 1 because sectionLines[0] is the section header line, which only
                    // holds the name and base material.
                    for (int j = 1; j < sectionLines.Count; j++)
                    {
                        item = sectionLines[j];
                        // Polygon lines are told apart from rebar lines by their SHAPETYPE; lines
                        // with neither shape type are ignored.
                        if (item.Contains("SHAPETYPE \"POLYGON\""))
                        {
                            E2kParameterValue<String> matName = Ops.GetE2kValue<String>(item, "MATERIAL", 1);
                            PierSectionPolygon pierSection = new PierSectionPolygon();
                            pierSection.Material = Building.Materials.Find(m => m.Name == matName.FirstValue);
                            E2kParameterValue<String> shapeName = Ops.GetE2kValue<String>(item, "SHAPE", 1);
                            List<Point2D> points = new List<Point2D>();
                            // The polygon header line carries no points. The coordinates start on
                            // the next line, and the loop keeps reading while lines name the same
                            // SHAPE. If the header is the last line of sectionLines, this index runs past
                            // the end of the list.
                            j++;
                            item = sectionLines[j];
                            do
                            {
                                E2kParameterValue<Double> x = Ops.GetE2kValue<Double>(item, "X", 1);
                                E2kParameterValue<Double> y = Ops.GetE2kValue<Double>(item, "Y", 1);
                                // A point line lacking either X or Y adds no point, so the polygon
                                // can end up with fewer vertices than lines read.
                                if (x.Found && y.Found)
                                {
                                    points.Add(new Point2D(x.FirstValue, y.FirstValue));
                                }

                                j++;
                                if (j == sectionLines.Count) break;
                                item = sectionLines[j];
                            } while (item.Contains("SHAPE \"" + shapeName.FirstValue + "\""));

                            pierSection.Polygon = new BuildingModel.Geometry.Polygon(points);
                            section.PierSectionPolygons.Add(pierSection);
                            // The inner loop leaves j on the first line of the next shape, or on
                            // Count. Stepping back one lets the for loop's increment land on that
                            // line rather than skip it.
                            j--;
                        }
                        else if (item.Contains("SHAPETYPE \"REBAR\""))
                        {
                            // Each REBAR line is one bar placed at (XC, YC). The bar is added to
                            // the section even when BARSIZE names no known rebar; in that case
                            // both its Rebar and its Material stay null.
                            E2kParameterValue<String> matName = Ops.GetE2kValue<String>(item, "MATERIAL", 1);
                            E2kParameterValue<String> barName = Ops.GetE2kValue<String>(item, "BARSIZE", 1);
                            E2kParameterValue<Double> xLoc = Ops.GetE2kValue<Double>(item, "XC", 1);
                            E2kParameterValue<Double> yLoc = Ops.GetE2kValue<Double>(item, "YC", 1);
                            PierSectionRebar pierSectionRebar = new PierSectionRebar();
                            pierSectionRebar.Location = new Point2D(xLoc.FirstValue, yLoc.FirstValue);
                            pierSectionRebar.Rebar = Building.Rebars.Find(r => r.Name == barName.FirstValue);
                            if (pierSectionRebar.Rebar != null)
                            {
                                // The material is looked up only once a bar size is resolved, and
                                // the as cast leaves it null for a name that is not a rebar
                                // material.
                                pierSectionRebar.Material =
                                    Building.Materials.Find(m => m.Name == matName.FirstValue) as BuildingModel.Material.Rebar;
                            }


                            section.Rebars.Add(pierSectionRebar);
                        }
                    }

                    Building.SdSections.Add(section);
                    // The do-while left i on the first line after this section, or on Body.Count.
                    // Stepping back one lets the outer loop's increment land on that line, so a
                    // pier section that follows directly is not skipped. At the end of the block,
                    // i goes back to Count - 1 and the loop then exits.
                    i--;

                }
            }
        }

        /// <summary>
        /// Each SHELLPROP line either updates the area section of that name or creates a new Slab
        /// and adds it to Building.AreaSections before filling it. Each field is set only when its
        /// keyword is present, so repeated lines for one name add to or overwrite the same section.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillSlabProperties()
        {
            E2kBlock block = _e2k.Blocks.Find(b => b.Header.StartsWith("$ SHELL SECTION"));
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                String item = block.Body[i];
                E2kParameterValue<String> shellName = Ops.GetE2kValue<String>(item, "SHELLPROP", 1);
                if (!shellName.Found) continue;
                E2kParameterValue<String> shellPropType = Ops.GetE2kValue<String>(item, "PROPTYPE", 1);
                E2kParameterValue<String> matName = Ops.GetE2kValue<String>(item, "MATERIAL", 1);
                E2kParameterValue<String> modelingType = Ops.GetE2kValue<String>(item, "MODELINGTYPE", 1);
                E2kParameterValue<String> slabType = Ops.GetE2kValue<String>(item, "SLABTYPE", 1);
                E2kParameterValue<Double> thickness = Ops.GetE2kValue<Double>(item, "SLABTHICKNESS", 1);
                E2kParameterValue<Boolean> oneWay = Ops.GetE2kValue<Boolean>(item, "ONEWAYLOADDIST", 1);
                E2kParameterValue<Double> f11 = Ops.GetE2kValue<Double>(item, "F11MOD", 1);
                E2kParameterValue<Double> f12 = Ops.GetE2kValue<Double>(item, "F12MOD", 1);
                E2kParameterValue<Double> f22 = Ops.GetE2kValue<Double>(item, "F22MOD", 1);
                E2kParameterValue<Double> m11 = Ops.GetE2kValue<Double>(item, "M11MOD", 1);
                E2kParameterValue<Double> m12 = Ops.GetE2kValue<Double>(item, "M12MOD", 1);
                E2kParameterValue<Double> m22 = Ops.GetE2kValue<Double>(item, "M22MOD", 1);
                E2kParameterValue<Double> m = Ops.GetE2kValue<Double>(item, "MMOD", 1);
                E2kParameterValue<Double> w = Ops.GetE2kValue<Double>(item, "WMOD", 1);
                E2kParameterValue<Double> v13 = Ops.GetE2kValue<Double>(item, "V13MOD", 1);
                E2kParameterValue<Double> v23 = Ops.GetE2kValue<Double>(item, "V23MOD", 1);

                eAreaSectionType shellType = EnumMapper.MapAreaSectionType(shellPropType.FirstValue);
                // The modeling type is mapped on every line but stored only when MODELINGTYPE was
                // found.
                eSlabModelingType modelingTypeOne = EnumMapper.MapSlabModelingType(modelingType.FirstValue);

                IAreaSection section = Building.AreaSections.Find(f => f.Name == shellName.FirstValue);

                Slab areaSection;

                if (section == null)
                {
                    areaSection = new Slab();
                    // A new slab is added to the collection before its fields are set, so a later
                    // line with the same name finds and updates it.
                    areaSection.Name = shellName.FirstValue;
                    Building.AreaSections.Add(areaSection);
                }
                else
                {
                    areaSection = section as Slab;
                }

                if (matName.Found)
                {
                    areaSection.Material = Building.Materials.Find(mat => mat.Name == matName.FirstValue);
                    // For Etabs9 files the slab's rebar materials are found by the concrete
                    // material name plus the long and confinement suffixes. The as cast yields
                    // null when no rebar material has the derived name.
                    if (Source == eSource.Etabs9)
                    {
                        areaSection.LongitudinalRebarMaterial =
                            Building.Materials.Find(mat => mat.Name == matName.FirstValue + LongRebarMatSuffix) as BuildingModel.Material.Rebar;
                        areaSection.ConfinementRebarMaterial =
                            Building.Materials.Find(mat => mat.Name == matName.FirstValue + ConfRebarMatSuffix) as BuildingModel.Material.Rebar;
                    }
                }

                if (modelingType.Found)
                {
                    areaSection.ModelingType = modelingTypeOne;
                }

                if (thickness.Found)
                {
                    areaSection.Thickness = thickness.FirstValue;
                }

                if (oneWay.Found)
                {
                    areaSection.OneWay = oneWay.FirstValue;
                }

                // Modifiers are replaced only when at least one factor is on the line, and any
                // missing factor defaults to 1.0. For example, a line with only M11MOD 0.25 gives
                // M11 = 0.25 and 1.0 for all nine other factors. A line with none of them keeps
                // the section's previous modifiers.
                if (f11.Found || f12.Found || f22.Found || m11.Found || m12.Found || m22.Found || m.Found || w.Found ||
                    v13.Found || v23.Found)
                {
                    areaSection.PropertyModifiers = new sAreaPropertyModifiers()
                    {
                        F11 = f11.Found ? f11.FirstValue : 1.0,
                        F12 = f12.Found ? f12.FirstValue : 1.0,
                        F22 = f22.Found ? f22.FirstValue : 1.0,
                        M11 = m11.Found ? m11.FirstValue : 1.0,
                        M12 = m12.Found ? m12.FirstValue : 1.0,
                        M22 = m22.Found ? m22.FirstValue : 1.0,
                        Mass = m.Found ? m.FirstValue : 1.0,
                        Weight = w.Found ? w.FirstValue : 1.0,
                        V13 = v13.Found ? v13.FirstValue : 1.0,
                        V23 = v23.Found ? v23.FirstValue : 1.0,
                    };
                }
            }
        }

        #endregion
    }
}
