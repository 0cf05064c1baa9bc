/*
 * Reads exported model tables and one text block into the Building model: story openings, section
 * designer sections with concrete polygons and bars, unit and design-code settings, frame and
 * shearwall code preferences, and ACI column and beam overwrites. Table readers take rows from
 * GetTable and read fields with row.GetValue. Several names can be passed for one field, covering
 * the old and new column names noted in FillShearwallCode. Lookups of stories, nodes, materials,
 * rebars and frame sections rely on Building collections that are already filled. The two SD table
 * readers find or create sections by name, so they can add to sections made by
 * FillSectionDesignerSections. The overwrite readers return early unless FrameCode.IsCodeACI
 * holds, and FillProgramControl is the method here that sets FrameCode.Code.
 */
using BuildingModel.Geometry;
using BuildingModel.Material;
using BuildingModel.Overwrite;
using BuildingModel.Section;
using BuildingModel.Structure;
using BuildingModel.Wrappers.CsiWrapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Line = BuildingModel.Geometry.Line;
using Polygon = BuildingModel.Geometry.Polygon;
using UnitsNet;
using static System.Resources.ResXFileRef;
using DocumentFormat.OpenXml.Wordprocessing;
using UnitsNet.Units;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        /// <summary>
        /// Turns null shell rows into Opening objects on stories, with one branch per Source. Rows
        /// from the Etabs9 source carry no story, so each row is applied to every story. Rows from
        /// the other two sources name their own story and always get a fresh Opening. Any other
        /// Source value leaves the rows unread.
        /// </summary>
        private void FillNullShellConnectivity()
        {
            var rows = GetTable(eTable.NullShellConnectivity).Data.AsEnumerable();

            foreach (var row in rows)
            {
                if (Source == eSource.Etabs9)
                {
                    // Assumption: the opening is composed of 4 points
                    var label = row.GetValue<string>("Area");

                    var point1 = row.GetValue<string>("PointN1");
                    var point2 = row.GetValue<string>("PointN2");
                    var point3 = row.GetValue<string>("PointN3");
                    var point4 = row.GetValue<string>("PointN4");

                    // openings could couple to multiple stories
                    foreach (var story in this.Building.Stories)
                    {
                        // reuse the opening if the story already contains it
                        Opening opening;
                        // An opening label seen again on a story reuses the stored object rather
                        // than adding a second one. Its node list then keeps growing, so a
                        // repeated row adds its four nodes again.
                        if (story.Openings.Exists(o => o.Label == label))
                        {
                            opening = story.Openings.Find(o => o.Label == label);
                        }
                        else
                        {
                            opening = new Opening();
                            opening.Label = label;
                            // The opening joins the story before any node lookup. A story where
                            // none of the four points resolves still keeps an opening with an
                            // empty node list.
                            story.Openings.Add(opening);
                        }

                        // Each corner is looked up from this story downward. Points that are not
                        // found are skipped, so an opening can end up with fewer than four nodes.
                        var nodei = this.Building.FindNodeFromStoryToBase(story, point1);
                        if (nodei != null)
                        {
                            opening.Nodes.Add(nodei);
                        }

                        var nodej = this.Building.FindNodeFromStoryToBase(story, point2);
                        if (nodej != null)
                        {
                            opening.Nodes.Add(nodej);
                        }

                        var nodek = this.Building.FindNodeFromStoryToBase(story, point3);
                        if (nodek != null)
                        {
                            opening.Nodes.Add(nodek);
                        }

                        var nodel = this.Building.FindNodeFromStoryToBase(story, point4);
                        if (nodel != null)
                        {
                            opening.Nodes.Add(nodel);
                        }
                    }
                }
                else if (Source == eSource.EtabsAfter2018 || Source == eSource.EtabsBefore2017)
                {
                    var storyName = row.GetValue<string>("Story");
                    var label = row.GetValue<string>("Label");
                    var uniqueName = row.GetValue<string>("UniqueName");

                    string points = row.GetValue<string>("Points");

                    var perimeter = row.GetValue<double>("Perimeter");
                    var area = row.GetValue<double>("Area");

                    string uniquePts = row.GetValue<string>("UniquePts");

                    string uniquePt1 = row.GetValue<string>("UniquePt1");
                    string uniquePt2 = row.GetValue<string>("UniquePt2");
                    string uniquePt3 = row.GetValue<string>("UniquePt3");
                    string uniquePt4 = row.GetValue<string>("UniquePt4");

                    // The row's story name must match a story in Building.Stories. Otherwise story
                    // is null and the Add at the end throws.
                    var story = this.Building.Stories.Find(s => s.Name == storyName);
                    var opening = new Opening();
                    opening.Label = label;

                    string[] pts;

                    // priority order: points, unique points, unique pt 1, 2, 3, 4
                    if (!string.IsNullOrWhiteSpace(points))
                    {
                        // Splitting on ';' leaves spaces in place. For example, "12; 13;14" gives
                        // "12", " 13" and "14", and the Trim below turns these into clean ids.
                        pts = points.Split(';');
                    }
                    else if (!string.IsNullOrWhiteSpace(uniquePts))
                    {
                        pts = uniquePts.Split(';');
                    }
                    else
                    {
                        pts = new[]
                        {
                            uniquePt1,
                            uniquePt2,
                            uniquePt3,
                            uniquePt4
                        };
                    }

                    foreach (var pt in pts)
                    {
                        // Node ids are searched across all stories, not only the row's story. An
                        // id that resolves nowhere is dropped.
                        var node = this.Building.FindNodeFromStories(pt.Trim());
                        if (node != null)
                        {
                            opening.Nodes.Add(node);
                        }
                    }

                    // The opening is added even if no node was found for it.
                    story.Openings.Add(opening);
                }
            }
        }

        /// <summary>
        /// Reads pier sections from the named block of the e2k text; if the block is absent,
        /// nothing is added. A line containing TYPE "PIER" starts a group, and the group runs up to
        /// the next such line or the end of the block. The group's first line gives the section
        /// name and base material, and the lines after it describe POLYGON and REBAR shapes.
        /// </summary>
        private void FillSectionDesignerSections()
        {
            var block = this._e2k.Blocks.Find(b => b.Header == "SAPTABLE_DATA_CSI_REINF_PIER_SECTIONS_PIER_SECTION_S");

            if (block == null)
            {
                return;
            }

            for (var i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];

                if (line.Contains(@"TYPE ""PIER"""))
                {
                    var baseMaterialName = String.Empty;
                    var lines = new List<string>();

                    // Gathers the group, starting with its header line. When the loop stops, i
                    // points at the next header, or at Count if the block has ended.
                    do
                    {
                        lines.Add(line);

                        i++;

                        // Stops at the end of the block. Without this check, Body[Count] would be
                        // read and throw.
                        if (i == block.Body.Count)
                        {
                            break;
                        }

                        line = block.Body[i];
                    }
                    while (!line.Contains(@"TYPE ""PIER"""));

                    // line now holds the next group's header, or the last line read, so the
                    // current header is taken back from lines[0].
                    line = lines[0];

                    var name = Ops.GetE2KValue("SDSECTION", line, true);
                    baseMaterialName = Ops.GetE2KValue("BASEMATERIAL", line, true);

                    var section = new SDSection();

                    // Find returns null when no material has this name, and BaseMaterial then
                    // stays null.
                    section.BaseMaterial = this.Building.Materials.Find(m => m.Name == baseMaterialName);
                    section.Name = name;

                    // Starts at 1 because lines[0] is the header, which was already read.
                    for (var j = 1; j < lines.Count; j++)
                    {
                        line = lines[j];

                        // A POLYGON line carries the material, and the lines after it give the X
                        // and Y vertices until the next line containing SHAPETYPE. At least one
                        // line must follow the POLYGON line, since lines[j] is read right after
                        // j++.
                        if (line.Contains(@"SHAPETYPE ""POLYGON"""))
                        {
                            var polySectionPolygon = new PierSectionPolygon();

                            var matName = Ops.GetE2KValue("MATERIAL", line, true);
                            polySectionPolygon.Material = this.Building.Materials.Find(m => m.Name == matName);

                            var polygon = new List<Point2D>();

                            j++;

                            line = lines[j];

                            do
                            {
                                var x = 0.0;
                                var y = 0.0;

                                // A vertex is kept only if both X and Y parse, and any other line
                                // is skipped silently. Parsing uses the invariant culture, so
                                // "1.5" reads as 1.5 even on a machine whose culture uses a comma
                                // as the decimal sign.
                                if ((double.TryParse(Ops.GetE2KValue("X", line, false), NumberStyles.Float, CultureInfo.InvariantCulture, out x)) && (double.TryParse(Ops.GetE2KValue("Y", line, false), NumberStyles.Float, CultureInfo.InvariantCulture, out y)))
                                {
                                    polygon.Add(new Point2D(x, y));
                                }

                                j++;

                                if (j == lines.Count)
                                {
                                    break;
                                }

                                line = lines[j];
                            }
                            while (!line.Contains("SHAPETYPE"));

                            // The polygon may be empty if no line under the POLYGON header parsed.
                            polySectionPolygon.Polygon = new Polygon(polygon);

                            section.PierSectionPolygons.Add(polySectionPolygon);

                            // j now sits on the next SHAPETYPE line. Stepping back one lets the
                            // for loop's j++ land on that line, so the shape is not skipped. For
                            // example, with a polygon header at j=1, vertices at 2 and 3, and a
                            // REBAR line at 4, the inner loop ends with j=4, j-- gives 3, and the
                            // next pass reads 4.
                            j--;
                        }
                        else if (line.Contains(@"SHAPETYPE ""REBAR"""))
                        {
                            var rebarSectionPolygon = new PierSectionRebar();

                            var matName = Ops.GetE2KValue("MATERIAL", line, true);
                            var barName = Ops.GetE2KValue("BARSIZE", line, true);
                            var x = Convert.ToDouble(Ops.GetE2KValue("XC", line, false), CultureInfo.InvariantCulture);
                            var y = Convert.ToDouble(Ops.GetE2KValue("YC", line, false), CultureInfo.InvariantCulture);

                            rebarSectionPolygon.Location = new Point2D(x, y);
                            rebarSectionPolygon.Rebar = this.Building.Rebars.Find(r => r.Name == barName);
                            // The 'as' cast gives null both when no material has this name and
                            // when the material found is not a rebar material.
                            rebarSectionPolygon.Material = this.Building.Materials.Find(m => m.Name == matName) as Material.Rebar;

                            section.Rebars.Add(rebarSectionPolygon);
                        }
                    }

                    // Sections are added without checking for an existing name. The SD table
                    // readers below find sections by name and use the first match.
                    this.Building.SdSections.Add(section);

                    // Undoes the extra step made by the group loop so that the for loop's i++
                    // lands on the next header. For example, with Body [P1, a, b, P2], the group
                    // loop stops at i=3, i-- gives 2, and the next pass reads P2.
                    i--;
                }
            }
        }

        /// <summary>
        /// Sets the unit system and the frame and shearwall design codes from the program control
        /// table. Each row overwrites the previous values, so the last row wins.
        /// </summary>
        private void FillProgramControl()
        {
            var rows = GetTable(eTable.ProgramControl).Data.AsEnumerable();

            foreach (var row in rows)
            {
                var frameCode = row.GetValue<string>("ConcCode", "ConcFrmCode");
                var wallCode = row.GetValue<string>("WallCode", "ShrWallCode");
                // Kip, in, F
                var currUnits = row.GetValue<string>("CurrUnits");
                // CurrUnits is split on ',' or '-'. For example, "Kip, in, F" gives "Kip", "in"
                // and "F", and "kN-m-C" gives "kN", "m" and "C". At least two parts are needed, or
                // units[1] throws. Only exactly three parts supply a temperature; two or four
                // parts fall back to "C".
                var units = currUnits.Split(new[] { ',', '-' });
                var forceUnit = units[0].Trim();
                var lengthUnit = units[1].Trim();
                var tempUnit = units.Length == 3 ? units[2].Trim() : "C";

                // The base and current units start out equal. The AccessOrApi unit fields are
                // parsed separately to the same unit.
                this.Building.ControlParameters.BaseForceUnit = this.Building.ControlParameters.CurrentForceUnit = Force.ParseUnit(forceUnit);
                AccessOrApiForceUnit = Force.ParseUnit(forceUnit);

                this.Building.ControlParameters.BaseLengthUnit = this.Building.ControlParameters.CurrentLengthUnit = Length.ParseUnit(lengthUnit);
                AccessOrApiLengthUnit = Length.ParseUnit(lengthUnit);

                // The degree sign is added because UnitsNet abbreviates temperature units as "°C"
                // or "°F", so "F" becomes "°F".
                this.Building.ControlParameters.BaseTemperatureUnit = this.Building.ControlParameters.CurrentTemperatureUnit = Temperature.ParseUnit("°" + tempUnit);
                AccessOrApiTempUnit = Temperature.ParseUnit("°" + tempUnit);

                // The code is detected by substrings, first the family and then the edition,
                // checked in the order shown, and the first match wins. For example, "ACI 318-14"
                // contains "ACI", fails the checks for 99, 02, 05, 08 and 11, and matches "14",
                // giving ACI14. A name with no matching family or edition leaves FrameCode.Code as
                // it was.
                if (frameCode.Contains("CSA"))
                {
                    if (frameCode.Contains("04"))
                    {
                        this.Building.FrameCode.Code = eCode.CSA04;
                    }
                    else if (frameCode.Contains("14"))
                    {
                        this.Building.FrameCode.Code = eCode.CSA14;
                    }
                    else if (frameCode.Contains("94"))
                    {
                        this.Building.FrameCode.Code = eCode.CSA94;
                    }
                }
                else if (frameCode.Contains("ACI"))
                {
                    if (frameCode.Contains("99"))
                    {
                        this.Building.FrameCode.Code = eCode.ACI99;
                    }
                    else if (frameCode.Contains("02"))
                    {
                        this.Building.FrameCode.Code = eCode.ACI02;
                    }
                    else if (frameCode.Contains("05"))
                    {
                        this.Building.FrameCode.Code = eCode.ACI05;
                    }
                    else if (frameCode.Contains("08"))
                    {
                        this.Building.FrameCode.Code = eCode.ACI08;
                    }
                    else if (frameCode.Contains("11"))
                    {
                        this.Building.FrameCode.Code = eCode.ACI11;
                    }
                    else if (frameCode.Contains("14"))
                    {
                        this.Building.FrameCode.Code = eCode.ACI14;
                    }
                }

                // Uses the same matching rules as the frame code, applied to the wall code text
                // and stored in ShearwallCode.Code.
                if (wallCode.Contains("CSA"))
                {
                    if (wallCode.Contains("04"))
                    {
                        this.Building.ShearwallCode.Code = eCode.CSA04;
                    }
                    else if (wallCode.Contains("14"))
                    {
                        this.Building.ShearwallCode.Code = eCode.CSA14;
                    }
                    else if (wallCode.Contains("94"))
                    {
                        this.Building.ShearwallCode.Code = eCode.CSA94;
                    }
                }
                else if (wallCode.Contains("ACI"))
                {
                    if (wallCode.Contains("99"))
                    {
                        this.Building.ShearwallCode.Code = eCode.ACI99;
                    }
                    else if (wallCode.Contains("02"))
                    {
                        this.Building.ShearwallCode.Code = eCode.ACI02;
                    }
                    else if (wallCode.Contains("05"))
                    {
                        this.Building.ShearwallCode.Code = eCode.ACI05;
                    }
                    else if (wallCode.Contains("08"))
                    {
                        this.Building.ShearwallCode.Code = eCode.ACI08;
                    }
                    else if (wallCode.Contains("11"))
                    {
                        this.Building.ShearwallCode.Code = eCode.ACI11;
                    }
                    else if (wallCode.Contains("14"))
                    {
                        this.Building.ShearwallCode.Code = eCode.ACI14;
                    }
                }
            }
        }

        /// <summary>
        /// Copies concrete frame preferences into Building.FrameCode. These are the phi factors,
        /// interaction curve and point counts, minimum eccentricity, pattern live load factor,
        /// utilization limit and seismic design category. Each row overwrites the last, so the
        /// final row's values remain.
        /// </summary>
        private void FillFrameCode()
        {
            var rows = GetTable(eTable.ConcreteFramePreferences).Data.AsEnumerable();

            foreach (var row in rows)
            {
                var numberOfInteractionCurves = row.GetValue<int>("NumCurves", "# Interaction Curves");
                var numberOfInteractionPoints = row.GetValue<int>("NumPoints", "# Interaction Points");
                var considerMinimumEccentricity = row.GetValue<bool>("MinEcc", "MinEccen", "Minimum Eccentricity", "Minimum Eccentricity?");
                var utilizationFactorLimit = row.GetValue<double>("UFLimit", "DCLimit", "Utlization Factor Limit");
                var phiTension = row.GetValue<double>("PhiTen", "PhiBenTen", "PhiT", "Phi (Tension)");
                var phiCompressionSpiral = row.GetValue<double>("PhiCompSpir", "PhiCSpiral", "Phi (Compression Spiral)");
                var phiShear = row.GetValue<double>("PhiShrTor", "PhiShear", "PhiV", "Phi (Shear and Torsion)");
                var patternLiveLoadFactor = row.GetValue<double>("PatLLF", "Pattern Live Load Factor");
                var phiCompressionTied = row.GetValue<double>("PhiCompTied", "PhiComp", "PhiCTied", "Phi (Compression Tied)");
                var phiShearSeismic = row.GetValue<double>("PhiShrSeis", "PhiVSeismic", "Phi (Shear Seismic)");
                var phiShearJoint = row.GetValue<double>("PhiShrJnt", "PhiVJoint", "Phi (Shear Joint)");
                var phiSteel = row.GetValue<double>("PhiSteel");
                var phiConcrete = row.GetValue<double>("PhiConc");
                // EnumMapper turns the category text into the enum stored on FrameCode.
                var aciSeismicDesignCategory = EnumMapper.MapFrameCodeACI020508SeismicDesignCategory(row.GetValue<string>("SDC", "SeisCat", "Shear Design Category", "Seismic Design Category"));
                var rebarUnit = EnumMapper.MapRebarUnit(row.GetValue<string>("RebarAUnits"));
                var rebarPerLengthUnit = EnumMapper.MapRebarPerLengthUnit(row.GetValue<string>("RebarA/LUnits"));
                var pMax = row.GetValue<double>("PMax", "PmaxFactor", "PMax Factor");
                var ptMax = row.GetValue<double>("PT-Max");
                var pcMax = row.GetValue<double>("PC-Max");
                var ipMax = row.GetValue<double>("IP-Max");
                var ipMin = row.GetValue<double>("IP-Min");
                var systemOmega0 = row.GetValue<double>("Design System Omega0");
                var systemRho = row.GetValue<double>("Design System Rho");
                var systemSds = row.GetValue<double>("Design System Sds");
                var considerFactoredPuPmForConcreteStrength = row.GetValue<bool>("Consider ICC_ESR");

                this.Building.FrameCode.ACISeismicDesignCategory = aciSeismicDesignCategory;
                this.Building.FrameCode.ConsiderMinimumEccentricity = considerMinimumEccentricity;
                this.Building.FrameCode.NumberOfInteractionCurves = numberOfInteractionCurves;
                this.Building.FrameCode.NumberOfInteractionPoints = numberOfInteractionPoints;
                this.Building.FrameCode.PatternLiveLoadFactor = patternLiveLoadFactor;
                this.Building.FrameCode.PhiCompressionSpiral = phiCompressionSpiral;
                this.Building.FrameCode.PhiCompressionTied = phiCompressionTied;
                this.Building.FrameCode.PhiConcrete = phiConcrete;
                this.Building.FrameCode.PhiShear = phiShear;
                this.Building.FrameCode.PhiShearJoint = phiShearJoint;
                this.Building.FrameCode.PhiShearSeismic = phiShearSeismic;
                this.Building.FrameCode.PhiSteel = phiSteel;
                this.Building.FrameCode.PhiTension = phiTension;
                this.Building.FrameCode.UtilizationFactorLimit = utilizationFactorLimit;
            }
        }

        /// <summary>
        /// Copies shearwall preferences into Building.ShearwallCode, with the old and new column
        /// names noted inline. As with the frame code, the last row's values remain.
        /// </summary>
        private void FillShearwallCode()
        {
            var rows = GetTable(eTable.ShearwallPreferences).Data.AsEnumerable();

            foreach (var row in rows)
            {
                // new table: "Rebar"
                // old table: "Rebar Material"
                var rebarMatName = row.GetValue<string>("Rebar", "Rebar Material");
                // new table: "RebarShear"
                // old table: "Rebar Shear Material"
                var rebarShearMatName = row.GetValue<double>("RebarShear", "Rebar Shear Material");
                // new table: "ImpFactor"
                // old table: "Importance Factor"
                var importanceFactor = row.GetValue<double>("ImpFactor", "Importance Factor");
                // new table: "Cd"
                // old table: "System Cd"
                var systemCd = row.GetValue<double>("Cd", "System Cd");
                var phiSteel = row.GetValue<double>("PhiSteel");
                var phiConcrete = row.GetValue<double>("PhiConc");
                var numberOfInteractionCurves = row.GetValue<int>("NumCurves", "# Interaction Curves");
                var numberOfInteractionPoints = row.GetValue<int>("NumPoints", "# Interaction Points");
                var utilizationFactorLimit = row.GetValue<double>("UFLimit", "DCLimit", "Utlization Factor");
                var phiTension = row.GetValue<double>("PhiTen", "PhiBenTen", "Phi (Tension)");
                var phiCompression = row.GetValue<double>("PhiCompSpir");
                var phiShear = row.GetValue<double>("PhiShrTor", "PhiShear", "Phi (Shear and Torsion)");
                var phiCompressionTied = row.GetValue<double>("PhiCompTied", "PhiComp", "Phi (Compression)");
                var phiShearSeismic = row.GetValue<double>("PhiShrSeis", "Phi (Shear Seismic)");
                var phiShearJoint = row.GetValue<double>("PhiShrJnt");
                var rebarUnit = EnumMapper.MapRebarUnit(row.GetValue<string>("RebarAUnits"));
                var rebarPerLengthUnit = EnumMapper.MapRebarPerLengthUnit(row.GetValue<string>("RebarA/LUnits"));
                var pMaxFactor = row.GetValue<double>("PMax", "PmaxFactor", "PMax Factor");
                var edgeDesignPTMax = row.GetValue<double>("PT-Max", "PTMax", "Edge Design PT-Max");
                var edgeDesignPCMax = row.GetValue<double>("PC-Max", "PCMax", "Edge Design PC-Max");
                var sectionDesignIPMax = row.GetValue<double>("IP-Max", "IPMax", "Section Design IP-Max");
                var sectionDesignIPMin = row.GetValue<double>("IP-Min", "IPMin", "Section Design IP-Min");
                var systemRho = row.GetValue<double>("Design System Rho");
                var systemSds = row.GetValue<double>("Design System Sds");

                this.Building.ShearwallCode.EdgeDesignPCMax = edgeDesignPCMax;
                this.Building.ShearwallCode.EdgeDesignPTMax = edgeDesignPTMax;
                this.Building.ShearwallCode.ImportanceFactor = importanceFactor;
                this.Building.ShearwallCode.NumberOfInteractionCurves = numberOfInteractionCurves;
                this.Building.ShearwallCode.NumberOfInteractionPoints = numberOfInteractionPoints;
                // PhiCompression takes the value read from PhiCompTied, PhiComp or "Phi
                // (Compression)", not from PhiCompSpir.
                this.Building.ShearwallCode.PhiCompression = phiCompressionTied;
                this.Building.ShearwallCode.PhiConcrete = phiConcrete;
                this.Building.ShearwallCode.PhiShear = phiShear;
                this.Building.ShearwallCode.PhiShearSeismic = phiShearSeismic;
                this.Building.ShearwallCode.PhiSteel = phiSteel;
                this.Building.ShearwallCode.PhiTension = phiTension;
                this.Building.ShearwallCode.PMaxFactor = pMaxFactor;
                // The longitudinal rebar material is null when the name matches no material, or
                // when it matches one that is not a rebar material.
                this.Building.ShearwallCode.RebarLongMat = this.Building.Materials.Find(m => m.Name == rebarMatName) as Material.Rebar;
                this.Building.ShearwallCode.RebarPerLengthUnit = rebarPerLengthUnit;
                this.Building.ShearwallCode.RebarUnit = rebarUnit;
                this.Building.ShearwallCode.SectionDesignIPMax = sectionDesignIPMax;
                this.Building.ShearwallCode.SectionDesignIPMin = sectionDesignIPMin;
                this.Building.ShearwallCode.SystemCd = systemCd;
                this.Building.ShearwallCode.UtilizationFactorLimit = utilizationFactorLimit;
            }
        }

        /// <summary>
        /// Builds concrete section designer polygons where each table row is one vertex. Rows are
        /// grouped by section name and then by shape name, creating either one when it is missing.
        /// Vertices are appended in row order, so the table's row order sets the polygon's vertex
        /// order. Rows of any section type other than concrete are skipped.
        /// </summary>
        private void FillSDSectionConcretePolygon()
        {
            var rows = GetTable(eTable.SDSectionConcretePolygon).Data.AsEnumerable();

            foreach (var row in rows)
            {
                var sectionType = row.GetValue<string>("Section Type");
                var sectionName = row.GetValue<string>("Section Name");
                var shapeName = row.GetValue<string>("Shape Name");
                var materialName = row.GetValue<string>("Material");
                var x = row.GetValue<double>("X");
                var y = row.GetValue<double>("Y");
                var reinforcing = row.GetValue<bool>("Reinforcing?");
                var zOrder = row.GetValue<int>("Z Order");

                var _sectionType = EnumMapper.MapSDSectionType(sectionType);

                if (_sectionType != eSDSectionType.Concrete)
                {
                    continue;
                }

                var sDSection = this.Building.SdSections.Find(s => s.Name == sectionName);
                if (sDSection == null)
                {
                    sDSection = new SDSection();
                    sDSection.Name = sectionName;
                    this.Building.SdSections.Add(sDSection);
                }

                var pierSectionPolygon = sDSection.PierSectionPolygons.Find(p => p.ShapeName == shapeName);
                if (pierSectionPolygon == null)
                {
                    pierSectionPolygon = new PierSectionPolygon();
                    pierSectionPolygon.ShapeName = shapeName;
                    sDSection.PierSectionPolygons.Add(pierSectionPolygon);
                }

                // The material is set only from a non-blank name, so a later row with an empty
                // Material cell does not clear a material set earlier.
                if (!string.IsNullOrWhiteSpace(materialName))
                {
                    pierSectionPolygon.Material = this.Building.Materials.Find(m => m.Name == materialName);
                }

                pierSectionPolygon.Polygon.Points.Add(new Point2D(x, y));
            }
        }

        /// <summary>
        /// Adds single reinforcing bars to concrete section designer sections, creating a section
        /// by name when it is missing. Each row always adds a new bar, with no merging by shape
        /// name, so a repeated row gives a duplicate bar.
        /// </summary>
        private void FillSDSectionReinforcingSingleBar()
        {
            var rows = GetTable(eTable.SDSectionReinforcingSingleBar).Data.AsEnumerable();

            foreach (var row in rows)
            {
                var sectionType = row.GetValue<string>("Section Type");
                var sectionName = row.GetValue<string>("Section Name");
                var shapeName = row.GetValue<string>("Shape Name");
                var materialName = row.GetValue<string>("Material");
                var xCenter = row.GetValue<double>("X Center");
                var yCenter = row.GetValue<double>("Y Center");
                var rebarSizeName = row.GetValue<string>("Rebar Size");
                var diameter = row.GetValue<double>("Diameter");
                var area = row.GetValue<double>("Area");

                var _sectionType = EnumMapper.MapSDSectionType(sectionType);

                if (_sectionType != eSDSectionType.Concrete)
                {
                    continue;
                }

                var sDSection = this.Building.SdSections.Find(s => s.Name == sectionName);
                if (sDSection == null)
                {
                    sDSection = new SDSection();
                    sDSection.Name = sectionName;
                    this.Building.SdSections.Add(sDSection);
                }

                // Bars from this table use rebar entries named UserTypeRebarName. An entry is
                // reused only by rows with the same area and diameter; otherwise a new one is made.
                var rebar = this.Building.Rebars.Find(r => r.Name == UserTypeRebarName && r.Area == area && r.Diameter == diameter);
                if (rebar == null)
                {
                    rebar = new Section.Rebar();
                    rebar.Name = UserTypeRebarName;
                    rebar.Area = area;
                    rebar.Diameter = diameter;
                    this.Building.Rebars.Add(rebar);
                }

                var pierSectionPolygon = new PierSectionRebar();
                pierSectionPolygon.Rebar = rebar;
                // The cast gives null when the material is missing or is not a rebar material,
                // which leaves the bar without a material.
                pierSectionPolygon.Material = this.Building.Materials.Find(m => m.Name == materialName) as Material.Rebar;

                pierSectionPolygon.Location = new Point2D(xCenter, yCenter);

                sDSection.Rebars.Add(pierSectionPolygon);
            }
        }

        /// <summary>
        /// Attaches ACI column overwrites and does nothing unless the frame code is ACI. Each
        /// matching row replaces the column's ColumnOverwriteACI with a new object, so a repeated
        /// row for the same column keeps only the last row's values.
        /// </summary>
        private void FillConcreteColumnOverwrites()
        {
            if(!this.Building.FrameCode.IsCodeACI)
            {
                return;
            }

            var rows = GetTable(eTable.ConcreteColumnOverwrites).Data.AsEnumerable();

            foreach (var row in rows)
            {
                var storyName = row.GetValue<string>("Story");
                var label = row.GetValue<string>("Label");
                var uniqueName = row.GetValue<string>("Unique Name");

                var designType = row.GetValue<string>("Design Type");
                // Both old and new column names are tried for the design section and the frame
                // type.
                var designSection = row.GetValue<string>("Design Section", "DesignSect");
                var frameType = row.GetValue<string>("Frame Type", "Type");

                var llrf = row.GetValue<double>("LLRF");

                var unbracedLengthRatioMajor = row.GetValue<double>("Unbraced Length Ratio (Major)", "LMajor");
                var unbracedLengthRatioMinor = row.GetValue<double>("Unbraced Length Ratio (Minor)", "LMinor");
                var effectiveLengthFactorMajor = row.GetValue<double>("Effective Length Factor (K Major)", "KMajor");
                var effectiveLengthFactorMinor = row.GetValue<double>("Effective Length Factor (K Minor)", "KMinor");

                var momentCoefficientMajor = row.GetValue<double>("Moment Coefficient (Cm Major)", "CmMajor");
                var momentCoefficientMinor = row.GetValue<double>("Moment Coefficient (Cm Minor)", "CmMinor");
                var nonSwayMomentFactorMajor = row.GetValue<double>("Non Sway Moment Factor (Dns Major)", "DnsMajor");
                var nonSwayMomentFactorMinor = row.GetValue<double>("Non Sway Moment Factor (Dns Minor)", "DnsMinor");
                var swayMomentFactorMajor = row.GetValue<double>("Sway Moment Factor (Ds Major)", "DsMajor");
                var swayMomentFactorMinor = row.GetValue<double>("Sway Moment Factor (Ds Minor)", "DsMinor");

                var considerMinimumEccentricityString = row.GetValue<string>("Consider Minimum Eccentricity?");
                var considerMinimumEccentricity = EnumMapper.MapConsideration(considerMinimumEccentricityString);

                var story = this.Building.Stories.Find(s => s.Name == storyName);
                // The story name must exist, or story.Columns throws. A label that matches no
                // column on that story is skipped.
                var column = story.Columns.Find(c => c.Label == label);
                
                if(column == null)
                {
                    continue;
                }

                var columnOverwriteAci = new ColumnOverwriteACI();

                columnOverwriteAci.EffectiveLengthFactorMajor = effectiveLengthFactorMajor;
                columnOverwriteAci.EffectiveLengthFactorMinor = effectiveLengthFactorMinor;

                columnOverwriteAci.MomentCoefficientMajor = momentCoefficientMajor;
                columnOverwriteAci.MomentCoefficientMinor = momentCoefficientMinor;

                columnOverwriteAci.NonSwayMomentFactorMajor = nonSwayMomentFactorMajor;
                columnOverwriteAci.NonSwayMomentFactorMinor = nonSwayMomentFactorMinor;

                // A design section name that matches no frame section, including an empty one,
                // leaves Section null. The overwrite is then marked as program determined.
                columnOverwriteAci.Section = this.Building.FrameSections.Find(s => s.Name == designSection);

                if (columnOverwriteAci.Section == null)
                {
                    columnOverwriteAci.SectionIsProgramDetermined = true;
                }
                else
                {
                    columnOverwriteAci.SectionIsProgramDetermined = false;
                }

                columnOverwriteAci.SwayMomentFactorMajor = swayMomentFactorMajor;
                columnOverwriteAci.SwayMomentFactorMinor = swayMomentFactorMinor;

                columnOverwriteAci.UnbracedLengthRatioMajor = unbracedLengthRatioMajor;
                columnOverwriteAci.UnbracedLengthRatioMinor = unbracedLengthRatioMinor;

                columnOverwriteAci.ConsiderMinEcc = considerMinimumEccentricity;

                column.ColumnOverwriteACI = columnOverwriteAci;
            }
        }

        /// <summary>
        /// Attaches ACI beam overwrites in the same way as columns. Only the design section, the
        /// unbraced length ratios and the torsion setting are stored. A repeated row for the same
        /// beam keeps only the last row's values.
        /// </summary>
        private void FillConcreteBeamOverwrites()
        {
            if(!this.Building.FrameCode.IsCodeACI)
            {
                return;
            }

            var rows = GetTable(eTable.ConcreteBeamOverwrites).Data.AsEnumerable();

            foreach (var row in rows)
            {
                var storyName = row.GetValue<string>("Story");
                var label = row.GetValue<string>("Label");
                var uniqueName = row.GetValue<string>("Unique Name");

                var designType = row.GetValue<string>("Design Type");
                var designSection = row.GetValue<string>("Design Section");

                var frameType = row.GetValue<string>("Frame Type", "Type");

                var llrf = row.GetValue<double>("LLRF");

                var unbracedLengthRatioMajor = row.GetValue<double>("Unbraced Length Ratio (Major)", "LMajor");
                var unbracedLengthRatioMinor = row.GetValue<double>("Unbraced Length Ratio (Minor)", "LMinor");

                var considerTorsionString = row.GetValue<string>("Consider Torsion?");
                var considerTorsion = EnumMapper.MapConsideration(considerTorsionString);

                var story = this.Building.Stories.Find(s => s.Name == storyName);
                // The story must exist, or story.Beams throws. A label that is not found on that
                // story is skipped.
                var beam = story.Beams.Find(b => b.Label == label);

                if (beam == null)
                {
                    continue;
                }

                var gb = new BeamOverwriteACI();
                // If no frame section has the design section name, Section stays null and
                // SectionIsProgramDetermined is set to true.
                gb.Section = this.Building.FrameSections.Find(s => s.Name == designSection);

                if (gb.Section == null)
                {
                    gb.SectionIsProgramDetermined = true;
                }
                else
                {
                    gb.SectionIsProgramDetermined = false;
                }

                gb.UnbracedLengthRatioMajor = unbracedLengthRatioMajor;

                gb.UnbracedLengthRatioMinor = unbracedLengthRatioMinor;

                gb.ConsiderTorsion = considerTorsion;

                beam.BeamOverwriteACI = gb;
            }
        }
    }
}
