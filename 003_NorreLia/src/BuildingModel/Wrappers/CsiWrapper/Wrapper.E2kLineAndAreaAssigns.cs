/*
 * Turns the rows of the "LINE ASSIGNS" and "AREA ASSIGNS" blocks held in _e2k into frame and area
 * elements on the Building's stories. Each row gives a label and a story name. The element's kind
 * is then looked up in the "LINE CONNECTIVITIES" or "AREA CONNECTIVITIES" block by that label. An
 * element already on the story with the same label is updated; otherwise one is created and added
 * to the story list for its kind. Mostly only keys present on the row change the element, so later
 * rows add to earlier ones. Section, auto-select list and diaphragm lookups rely on
 * Building.Stories, FrameSections, FrameAutoSelectLists, AreaSections and Diaphragms already being
 * filled.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BuildingModel.Section;
using BuildingModel.Material;

using ETABSv1;

namespace BuildingModel.Wrappers.CsiWrapper
{
    /// <summary>
    /// Controls reading and parsing of models.
    /// </summary>
    public partial class Wrapper
    {
        #region Reading E2K
        #region Reading frame objects and assignments
        /// <summary>
        /// Fills line objects, assignments, and properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillLineAssigns()
        {
            // read "LINE ASSIGNS"
            E2kBlock e2kBlockLineAssigns = _e2k.Blocks.Find(delegate (E2kBlock entry) { return entry.Name == "LINE ASSIGNS"; });
            // A file without this block leaves every frame untouched; the method returns before
            // any lookup.
            if (e2kBlockLineAssigns == null) return;

            // Rows are processed in file order, so when two rows name the same label and story,
            // values from the later row overwrite those from the earlier one.
            for (int i = 0; i < e2kBlockLineAssigns.Body.Count; i++)
            {
                // objLine is a local copy of the row and may be rewritten by the quote repair
                // below; every parameter after the LINEASSIGN pair is read from the rewritten
                // text.
                string objLine = e2kBlockLineAssigns.Body[i];

                // Process data regularly, but bypass files in older versions where they miss quotes in some parameters
                E2kParameterValue<string> e2kLineAssignment = Ops.GetE2kValue<string>(objLine, "LINEASSIGN", 2);
                // A row is used only when LINEASSIGN yields exactly two values, the element label
                // and the story name; any other row, such as one without the keyword, is skipped
                // silently.
                if (!e2kLineAssignment.Found || e2kLineAssignment.Values.Count != 2)
                    continue;

                // In some rows the closing quote of the RELEASE list is glued to the next keyword,
                // as in RELEASE "M2I M3I"RIGIDZONE 0.5. Inserting a space turns it into RELEASE
                // "M2I M3I" RIGIDZONE 0.5, so the keyword becomes its own token and the reads
                // below can find it. The chain is tested in this order and only the first glued
                // keyword found is separated.
                if (objLine.Contains(" RELEASE \""))
                {
                    if (objLine.Contains("\"RIGIDZONE "))
                    {
                        // Replace rewrites every occurrence of the glued pattern in the row, not
                        // just the first one.
                        objLine = objLine.Replace("\"RIGIDZONE ", "\" RIGIDZONE ");
                    }
                    else if (objLine.Contains("\"LENGTHOFFI "))
                    {
                        // Same repair for the I-end length offset keyword that follows the release
                        // list.
                        objLine = objLine.Replace("\"LENGTHOFFI ", "\" LENGTHOFFI ");
                    }
                    else if (objLine.Contains("\"LENGTHOFFJ "))
                    {
                        // Same repair for the J-end length offset keyword.
                        objLine = objLine.Replace("\"LENGTHOFFJ ", "\" LENGTHOFFJ ");
                    }
                    else if (objLine.Contains("\"SELFWEIGHTOPTION "))
                    {
                        // Same repair for the self-weight option keyword.
                        objLine = objLine.Replace("\"SELFWEIGHTOPTION ", "\" SELFWEIGHTOPTION ");
                    }
                    else if (objLine.Contains("\"MIRROR2 "))
                    {
                        // Same repair for the mirror-about-local-2 flag.
                        objLine = objLine.Replace("\"MIRROR2 ", "\" MIRROR2 ");
                    }
                    else if (objLine.Contains("\"MIRROR3 "))
                    {
                        // Same repair for the mirror-about-local-3 flag.
                        objLine = objLine.Replace("\"MIRROR3 ", "\" MIRROR3 ");
                    }
                    else if (objLine.Contains("\"TRANSFORMSTIFF "))
                    {
                        // Same repair for the stiffness transform flag.
                        objLine = objLine.Replace("\"TRANSFORMSTIFF ", "\" TRANSFORMSTIFF ");
                    }
                    else if (objLine.Contains("\"MAXSTASPC "))
                    {
                        // Same repair for the maximum station spacing keyword.
                        objLine = objLine.Replace("\"MAXSTASPC ", "\" MAXSTASPC ");
                    }
                    else if (objLine.Contains("\"MINNUMSTA "))
                    {
                        // Same repair for the minimum station count keyword.
                        objLine = objLine.Replace("\"MINNUMSTA ", "\" MINNUMSTA ");
                    }
                    else if (objLine.Contains("\"ANG "))
                    {
                        // Same repair for the local axis angle keyword, the last case checked.
                        objLine = objLine.Replace("\"ANG ", "\" ANG ");
                    }
                }

                // The label and story name come from the LINEASSIGN pair, which was read before
                // the repair; the repair only inserts spaces after a quote, so this pair is not
                // affected.
                string csiLabel = e2kLineAssignment.Values[0];
                string csiStoryName = e2kLineAssignment.Values[1];
                // Each keyword is read with a count of one value. The Found flag of each result
                // decides below whether that property is changed, so absent keys leave the
                // element's existing value in place.
                E2kParameterValue<string> e2kSectionName = Ops.GetE2kValue<string>(objLine, "SECTION", 1);
                E2kParameterValue<string> e2kDesignProcedure = Ops.GetE2kValue<string>(objLine, "DESIGN", 1);
                E2kParameterValue<double> e2kAngle = Ops.GetE2kValue<double>(objLine, "ANG", 1);
                E2kParameterValue<int> e2kMinNumberSta = Ops.GetE2kValue<int>(objLine, "MINNUMSTA", 1);
                E2kParameterValue<double> e2kMaxStaSpacing = Ops.GetE2kValue<double>(objLine, "MAXSTASPC", 1);
                E2kParameterValue<string> e2kAutoMeshType = Ops.GetE2kValue<string>(objLine, "MESH", 1);
                E2kParameterValue<string> e2kPier = Ops.GetE2kValue<string>(objLine, "PIER", 1);
                E2kParameterValue<string> e2kSpandrel = Ops.GetE2kValue<string>(objLine, "SPANDREL", 1);
                E2kParameterValue<double> e2kPropModifierTorsion = Ops.GetE2kValue<double>(objLine, "PROPMODT", 1);
                E2kParameterValue<double> e2kPropModifierI22 = Ops.GetE2kValue<double>(objLine, "PROPMODI22", 1);
                E2kParameterValue<double> e2kPropModifierI33 = Ops.GetE2kValue<double>(objLine, "PROPMODI33", 1);
                E2kParameterValue<double> e2kPropModifierMass = Ops.GetE2kValue<double>(objLine, "PROPMODM", 1);
                E2kParameterValue<double> e2kPropModifierWeight = Ops.GetE2kValue<double>(objLine, "PROPMODW", 1);
                E2kParameterValue<string> e2kCardinalPoint = Ops.GetE2kValue<string>(objLine, "CARDINALPT", 1);
                E2kParameterValue<bool> e2kAutoMesh = Ops.GetE2kValue<bool>(objLine, "AUTOMESH", 1);
                E2kParameterValue<bool> e2kMeshAtIntersections = Ops.GetE2kValue<bool>(objLine, "MESHATINTERSECTIONS", 1);
                E2kParameterValue<bool> e2kMirror2 = Ops.GetE2kValue<bool>(objLine, "MIRROR2", 1);
                E2kParameterValue<bool> e2kMirror3 = Ops.GetE2kValue<bool>(objLine, "MIRROR3", 1);
                E2kParameterValue<bool> e2kTransformStiffness = Ops.GetE2kValue<bool>(objLine, "TRANSFORMSTIFF", 1);
                E2kParameterValue<double> e2kOffsetXI = Ops.GetE2kValue<double>(objLine, "OFFSETXI", 1);
                E2kParameterValue<double> e2kOffsetYI = Ops.GetE2kValue<double>(objLine, "OFFSETYI", 1);
                E2kParameterValue<double> e2kOffsetZI = Ops.GetE2kValue<double>(objLine, "OFFSETZI", 1);
                E2kParameterValue<double> e2kOffsetXJ = Ops.GetE2kValue<double>(objLine, "OFFSETXJ", 1);
                E2kParameterValue<double> e2kOffsetYJ = Ops.GetE2kValue<double>(objLine, "OFFSETYJ", 1);
                E2kParameterValue<double> e2kOffsetZJ = Ops.GetE2kValue<double>(objLine, "OFFSETZJ", 1);
                E2kParameterValue<double> e2kParFixPI = Ops.GetE2kValue<double>(objLine, "PARFIXPI", 1);
                E2kParameterValue<double> e2kParFixPJ = Ops.GetE2kValue<double>(objLine, "PARFIXPJ", 1);
                E2kParameterValue<double> e2kParFixV3I = Ops.GetE2kValue<double>(objLine, "PARFIXV3I", 1);
                E2kParameterValue<double> e2kParFixV3J = Ops.GetE2kValue<double>(objLine, "PARFIXV3J", 1);
                E2kParameterValue<double> e2kParFixV2I = Ops.GetE2kValue<double>(objLine, "PARFIXV2I", 1);
                E2kParameterValue<double> e2kParFixV2J = Ops.GetE2kValue<double>(objLine, "PARFIXV2J", 1);
                E2kParameterValue<double> e2kParFixTI = Ops.GetE2kValue<double>(objLine, "PARFIXTI", 1);
                E2kParameterValue<double> e2kParFixTJ = Ops.GetE2kValue<double>(objLine, "PARFIXTJ", 1);
                E2kParameterValue<double> e2kParFixM3I = Ops.GetE2kValue<double>(objLine, "PARFIXM3I", 1);
                E2kParameterValue<double> e2kParFixM3J = Ops.GetE2kValue<double>(objLine, "PARFIXM3J", 1);
                E2kParameterValue<double> e2kParFixM2I = Ops.GetE2kValue<double>(objLine, "PARFIXM2I", 1);
                E2kParameterValue<double> e2kParFixM2J = Ops.GetE2kValue<double>(objLine, "PARFIXM2J", 1);
                // The whole release list comes back as one string, for example "M2I M3J", which is
                // searched for end codes further down.
                E2kParameterValue<string> e2kFrameEndReleased = Ops.GetE2kValue<string>(objLine, "RELEASE", 1);
                E2kParameterValue<double> e2kRigidZoneFactor = Ops.GetE2kValue<double>(objLine, "RIGIDZONE", 1);
                E2kParameterValue<double> e2kEndLengthOffsetI = Ops.GetE2kValue<double>(objLine, "LENGTHOFFI", 1);
                E2kParameterValue<double> e2kEndLengthOffsetJ = Ops.GetE2kValue<double>(objLine, "LENGTHOFFJ", 1);
                E2kParameterValue<string> e2kSelfWeightOption = Ops.GetE2kValue<string>(objLine, "SELFWEIGHTOPTION", 1);

                // These enum mappings run for every row, whether or not their key was found. The
                // design procedure is only stored when DESIGN is present. The mesh type taken from
                // MESH is only stored when the AUTOMESH key is present.
                eFrameDesignProcedure designProcedure = EnumMapper.MapFrameDesignProcedure(e2kDesignProcedure.FirstValue);
                eAutoMeshType autoMeshType = EnumMapper.MapAutoMeshType(e2kAutoMeshType.FirstValue);
                eCardinalPoint cardinalPoint;
                // CARDINALPT is optional; without it the centroid point is used. The chosen value
                // only reaches the frame when the frame is created in this row.
                if (e2kCardinalPoint.Found)
                {
                    cardinalPoint = EnumMapper.MapCardinalPoint(e2kCardinalPoint.FirstValue);
                }
                else
                {
                    // CSI's default
                    cardinalPoint = eCardinalPoint.Centroid10;
                }
                // The self-weight option is likewise only written into a newly created frame's end
                // length offsets.
                eEndLengthOffsetFrameSelfWeightOption endLengthOffsetFrameSelfWeightOption = EnumMapper.MapEndLengthOffsetFrameSelfWeightOption(e2kSelfWeightOption.FirstValue);

                // The story must already exist in Building.Stories under this exact name, because
                // its frame lists are used right away.
                var story = Building.Stories.Find(delegate (Structure.Story s) { return s.Name == csiStoryName; });
                // The connectivity row for the same label, for example LINE "C1" COLUMN ..., holds
                // the element kind that the assignment row does not carry.
                string frameLineAssignment = _e2k.FindLineFromBlock<string>("LINE CONNECTIVITIES", "LINE", csiLabel);
                E2kParameterValue<string> frameTypeString = Ops.GetE2kValue<string>(frameLineAssignment, "LINE", 2);
                // Values[1] is the second token after LINE, the kind word; Values[0] is the label
                // again. A connectivity row with fewer than two values would make this index fail.
                eLineType lineType = EnumMapper.MapLineType(frameTypeString.Values[1]);

                // Create the objects
                var frame = story.FrameElements.Find(delegate (Structure.Frame fr) { return fr.Label == csiLabel; });
                // Declared here but filled from frame.EndReleases further down, after the frame is
                // known to exist.
                sEndReleases endReleases;
                // The lookup by label covers every frame kind on the story. Only when nothing
                // matches is a new element built; its kind decides which story list receives it.
                if (frame == null)
                {
                    // Each branch sets the label and owning story before adding the element, then
                    // hands it to frame so the code below treats all kinds alike.
                    if (lineType == eLineType.Column)
                    {
                        Structure.Column col = new Structure.Column();
                        col.Label = csiLabel;
                        col.Story = story;
                        story.Columns.Add(col);
                        frame = col;
                    }
                    else if (lineType == eLineType.Beam)
                    {
                        Structure.Beam beam = new Structure.Beam();
                        beam.Label = csiLabel;
                        beam.Story = story;
                        story.Beams.Add(beam);
                        frame = beam;
                    }
                    else if (lineType == eLineType.Brace)
                    {
                        Structure.Brace brace = new Structure.Brace();
                        brace.Label = csiLabel;
                        brace.Story = story;
                        story.Braces.Add(brace);
                        frame = brace;
                    }
                    else if (lineType == eLineType.Null)
                    {
                        Structure.NullElement nulEl = new Structure.NullElement();
                        nulEl.Label = csiLabel;
                        nulEl.Story = story;
                        story.NullElements.Add(nulEl);
                        frame = nulEl;
                    }

                    // Set the member's defaults
                    frame.EndLengthOffsets = new sEndLengthOffsets() { SelfWeightOption = endLengthOffsetFrameSelfWeightOption };
                    // The file stores whether stiffness is transformed, while the model stores the
                    // opposite, so the flag is negated. TRANSFORMSTIFF true gives
                    // DoNotTransformFrameStiffness false.
                    frame.InsertionPoint = new sInsertionPoint() { CardinalPoint = cardinalPoint, MirrorAboutLocal2 = e2kMirror2.FirstValue, MirrorAboutLocal3 = e2kMirror3.FirstValue, DoNotTransformFrameStiffness = !e2kTransformStiffness.FirstValue };
                    frame.EndReleases = new sEndReleases();
                }

                // Each offset value is read into a local, changed and written back. This way the
                // change reaches the frame even when the property yields a copy of the value.
                if (e2kRigidZoneFactor.Found)
                {
                    sEndLengthOffsets sLenOff = frame.EndLengthOffsets;
                    sLenOff.RigidZoneFactor = e2kRigidZoneFactor.FirstValue;
                    frame.EndLengthOffsets = sLenOff;
                }
                if (e2kEndLengthOffsetI.Found)
                {
                    sEndLengthOffsets sLenOff = frame.EndLengthOffsets;
                    sLenOff.EndI = e2kEndLengthOffsetI.FirstValue;
                    frame.EndLengthOffsets = sLenOff;
                }
                if (e2kEndLengthOffsetJ.Found)
                {
                    sEndLengthOffsets sLenOff = frame.EndLengthOffsets;
                    sLenOff.EndJ = e2kEndLengthOffsetJ.FirstValue;
                    frame.EndLengthOffsets = sLenOff;
                }
                // With neither end offset on the row the offsets become automatic from
                // connectivity; with either one they become user defined. Example: LENGTHOFFI 12
                // alone sets EndI to 12 and UserDefined, while EndJ keeps whatever value it had
                // before.
                if (!e2kEndLengthOffsetI.Found && !e2kEndLengthOffsetJ.Found)
                {
                    sEndLengthOffsets sLenOff = frame.EndLengthOffsets;
                    sLenOff.AutoFromConnectivity = eOffsetType.Automatic;
                    frame.EndLengthOffsets = sLenOff;
                }
                else
                {
                    sEndLengthOffsets sLenOff = frame.EndLengthOffsets;
                    sLenOff.AutoFromConnectivity = eOffsetType.UserDefined;
                    frame.EndLengthOffsets = sLenOff;
                }
                // Each of the six insertion offsets is applied on its own, so a row with only
                // OFFSETZJ changes just ZJ and keeps the other five.
                if (e2kOffsetXI.Found)
                {
                    sInsertionPoint sInsPt = frame.InsertionPoint;
                    sInsPt.XI = e2kOffsetXI.FirstValue;
                    frame.InsertionPoint = sInsPt;
                }
                if (e2kOffsetYI.Found)
                {
                    sInsertionPoint sInsPt = frame.InsertionPoint;
                    sInsPt.YI = e2kOffsetYI.FirstValue;
                    frame.InsertionPoint = sInsPt;
                }
                if (e2kOffsetZI.Found)
                {
                    sInsertionPoint sInsPt = frame.InsertionPoint;
                    sInsPt.ZI = e2kOffsetZI.FirstValue;
                    frame.InsertionPoint = sInsPt;
                }
                if (e2kOffsetXJ.Found)
                {
                    sInsertionPoint sInsPt = frame.InsertionPoint;
                    sInsPt.XJ = e2kOffsetXJ.FirstValue;
                    frame.InsertionPoint = sInsPt;
                }
                if (e2kOffsetYJ.Found)
                {
                    sInsertionPoint sInsPt = frame.InsertionPoint;
                    sInsPt.YJ = e2kOffsetYJ.FirstValue;
                    frame.InsertionPoint = sInsPt;
                }
                if (e2kOffsetZJ.Found)
                {
                    sInsertionPoint sInsPt = frame.InsertionPoint;
                    sInsPt.ZJ = e2kOffsetZJ.FirstValue;
                    frame.InsertionPoint = sInsPt;
                }
                // The current releases are copied out, changed and written back at the end.
                // Releases are only ever switched on here, never off, so flags from earlier rows
                // for the same label are kept.
                endReleases = frame.EndReleases;
                if (e2kFrameEndReleased.Found)
                {
                    string value = e2kFrameEndReleased.FirstValue;
                    // Codes are found by substring search in the release string. Example: "PI V2J
                    // M3I" sets AxialReleaseStart, Shear2ReleaseEnd and Moment33ReleaseStart and
                    // leaves the other nine flags as they were.
                    if (value.Contains("PI"))
                    {
                        endReleases.AxialReleaseStart = true;
                    }
                    if (value.Contains("PJ"))
                    {
                        endReleases.AxialReleaseEnd = true;
                    }
                    if (value.Contains("V2I"))
                    {
                        endReleases.Shear2ReleaseStart = true;
                    }
                    if (value.Contains("V2J"))
                    {
                        endReleases.Shear2ReleaseEnd = true;
                    }
                    if (value.Contains("V3I"))
                    {
                        endReleases.Shear3ReleaseStart = true;
                    }
                    if (value.Contains("V3J"))
                    {
                        endReleases.Shear3ReleaseEnd = true;
                    }
                    if (value.Contains("TI"))
                    {
                        endReleases.TorsionReleaseStart = true;
                    }
                    if (value.Contains("TJ"))
                    {
                        endReleases.TorsionReleaseEnd = true;
                    }
                    if (value.Contains("M2I"))
                    {
                        endReleases.Moment22ReleaseStart = true;
                    }
                    if (value.Contains("M2J"))
                    {
                        endReleases.Moment22ReleaseEnd = true;
                    }
                    if (value.Contains("M3I"))
                    {
                        endReleases.Moment33ReleaseStart = true;
                    }
                    if (value.Contains("M3J"))
                    {
                        endReleases.Moment33ReleaseEnd = true;
                    }
                }
                // Partial fixity values go into the matching end stiffness fields. These are
                // independent of the release flags above and are each applied only when present.
                if (e2kParFixPI.Found)
                {
                    endReleases.AxialStiffnessStart = e2kParFixPI.FirstValue;
                }
                if (e2kParFixPJ.Found)
                {
                    endReleases.AxialStiffnessEnd = e2kParFixPJ.FirstValue;
                }
                if (e2kParFixV2I.Found)
                {
                    endReleases.Shear2MajorStiffnessStart = e2kParFixV2I.FirstValue;
                }
                if (e2kParFixV2J.Found)
                {
                    endReleases.Shear2MajorStiffnessEnd = e2kParFixV2J.FirstValue;
                }
                // The file's V3 values go into the Shear3 minor stiffness fields, and the V2
                // values above go into the Shear2 major ones.
                if (e2kParFixV3I.Found)
                {
                    endReleases.Shear3MinorStiffnessStart = e2kParFixV3I.FirstValue;
                }
                if (e2kParFixV3J.Found)
                {
                    endReleases.Shear3MinorStiffnessEnd = e2kParFixV3J.FirstValue;
                }
                if (e2kParFixTI.Found)
                {
                    endReleases.TorsionStiffnessStart = e2kParFixTI.FirstValue;
                }
                if (e2kParFixTJ.Found)
                {
                    endReleases.TorsionStiffnessEnd = e2kParFixTJ.FirstValue;
                }
                if (e2kParFixM2I.Found)
                {
                    endReleases.Moment22MinorStiffnessStart = e2kParFixM2I.FirstValue;
                }
                if (e2kParFixM2J.Found)
                {
                    endReleases.Moment22MinorStiffnessEnd = e2kParFixM2J.FirstValue;
                }
                if (e2kParFixM3I.Found)
                {
                    endReleases.Moment33MajorStiffnessStart = e2kParFixM3I.FirstValue;
                }
                if (e2kParFixM3J.Found)
                {
                    endReleases.Moment33MajorStiffnessEnd = e2kParFixM3J.FirstValue;
                }
                // The changed copy replaces the frame's releases as a whole, so all changes above
                // take effect together.
                frame.EndReleases = endReleases;
                // When any modifier is present, a full new set replaces the old one. Missing
                // factors default to 1, not to their previous value. Example: only PROPMODI33 0.7
                // gives I33 0.7 and Torsion, I22, Mass and Weight 1.
                if (e2kPropModifierTorsion.Found || e2kPropModifierI22.Found || e2kPropModifierI33.Found || e2kPropModifierMass.Found || e2kPropModifierWeight.Found)
                {
                    frame.PropertyModifiers = new sFramePropertyModifiers()
                    {
                        Torsion = e2kPropModifierTorsion.Found ? e2kPropModifierTorsion.FirstValue : 1,
                        I22 = e2kPropModifierI22.Found ? e2kPropModifierI22.FirstValue : 1,
                        I33 = e2kPropModifierI33.Found ? e2kPropModifierI33.FirstValue : 1,
                        Mass = e2kPropModifierMass.Found ? e2kPropModifierMass.FirstValue : 1,
                        Weight = e2kPropModifierWeight.Found ? e2kPropModifierWeight.FirstValue : 1
                    };
                }

                // Set the section, if it's specified
                if (e2kSectionName.Found)
                {
                    // The section name is tried first among frame sections and then among
                    // auto-select lists. A match in frame sections sets AnalysisSection, and a
                    // match in a list sets AutoSelectList. A name found in neither leaves both
                    // unchanged.
                    if (Building.FrameSections.Count > 0 && Building.FrameSections.Exists(delegate (IFrameSection x) { return x.Name == e2kSectionName.FirstValue; }))
                    {
                        frame.AnalysisSection = Building.FrameSections.Find(delegate (IFrameSection x) { return x.Name == e2kSectionName.FirstValue; });
                    }
                    else if (Building.FrameAutoSelectLists.Count > 0 && Building.FrameAutoSelectLists.Exists(delegate (Section.FrameAutoSelectList x) { return x.Name == e2kSectionName.FirstValue; }))
                    {
                        frame.AutoSelectList = Building.FrameAutoSelectLists.Find(delegate (Section.FrameAutoSelectList x) { return x.Name == e2kSectionName.FirstValue; });
                    }
                }

                // Set the design parameters, if they are specified
                if (e2kDesignProcedure.Found)
                {
                    // An explicit DESIGN value always wins over the inference below.
                    frame.DesignProcedure = designProcedure;
                }
                else
                {
                    // Without DESIGN, a procedure is inferred only while it is still Unknown. A
                    // concrete material on the analysis section, or failing that on the
                    // auto-select list's starting section, gives concrete frame design. Any other
                    // material leaves it Unknown.
                    if (frame.DesignProcedure == eFrameDesignProcedure.Unknown)
                    {
                        // When an analysis section with a material is set, the auto-select list is
                        // not looked at, even if that material is not concrete.
                        if (frame.AnalysisSection != null && frame.AnalysisSection.Material != null)
                        {
                            if (frame.AnalysisSection.Material is Concrete)
                            {
                                frame.DesignProcedure = eFrameDesignProcedure.ConcreteFrameDesign;
                            }
                        }
                        else if (frame.AutoSelectList != null && frame.AutoSelectList.StartingSection != null && frame.AutoSelectList.StartingSection.Material != null)
                        {
                            if (frame.AutoSelectList.StartingSection.Material is Concrete)
                            {
                                frame.DesignProcedure = eFrameDesignProcedure.ConcreteFrameDesign;
                            }
                        }
                    }
                }
                // The local axis 2 angle is changed only when ANG is present, so an earlier angle
                // is kept otherwise.
                if (e2kAngle.Found)
                {
                    frame.LocalAxis2Angle = e2kAngle.FirstValue;
                }
                // When both keys are present, the minimum station count wins and MAXSTASPC is
                // ignored. Either branch replaces the empty value set just before it.
                if (e2kMinNumberSta.Found || e2kMaxStaSpacing.Found)
                {
                    frame.OutputStations = new sOutputStations();
                    if (e2kMinNumberSta.Found)
                    {
                        frame.OutputStations = new sOutputStations()
                        {
                            MinNumberOfStations = e2kMinNumberSta.FirstValue,
                            OutputStationsBy = eOutputStationsBy.MinNumberOfStations
                        };
                    }
                    else if (e2kMaxStaSpacing.Found)
                    {
                        frame.OutputStations = new sOutputStations()
                        {
                            MaxStationSpacing = e2kMaxStaSpacing.FirstValue,
                            OutputStationsBy = eOutputStationsBy.MaxStationSpacing
                        };
                    }
                }
                if (e2kAutoMesh.Found)
                {
                    frame.AutoMeshType = autoMeshType;
                }
                // Pier and spandrel labels depend on the connectivity kind. A pier is kept only
                // for columns and a spandrel only for beams. The same keys on a brace or null line
                // are ignored.
                if (lineType == eLineType.Column)
                {
                    // The as cast matches the element created or found under the same label, which
                    // for a Column kind was built as a Column above.
                    Structure.Column col = frame as Structure.Column;
                    if (e2kPier.Found)
                    {
                        col.Pier = e2kPier.FirstValue;
                    }
                }
                else if (lineType == eLineType.Beam)
                {
                    Structure.Beam beam = frame as Structure.Beam;
                    if (e2kSpandrel.Found)
                    {
                        beam.Spandrel = e2kSpandrel.FirstValue;
                    }
                }
            }
        }

        /// <summary>
        /// Fills area objects, assignments and properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillAreaAssigns()
        {
            // read "AREA ASSIGNS"
            E2kBlock e2kBlockAreaAssigns = _e2k.Blocks.Find(delegate (E2kBlock entry) { return entry.Name == "AREA ASSIGNS"; });
            // Without an "AREA ASSIGNS" block no floors, walls, openings or ramps are created or
            // changed here.
            if (e2kBlockAreaAssigns == null) return;

            for (int i = 0; i < e2kBlockAreaAssigns.Body.Count; i++)
            {
                string objLine = e2kBlockAreaAssigns.Body[i];

                E2kParameterValue<string> e2kAreaAssignment = Ops.GetE2kValue<string>(objLine, "AREAASSIGN", 2);
                // As for lines, only rows whose AREAASSIGN gives exactly a label and a story name
                // are used.
                if (!e2kAreaAssignment.Found || e2kAreaAssignment.Values.Count != 2)
                    continue;

                // Area rows get no quote repair, so keywords are read from the row text exactly as
                // stored.
                string csiLabel = e2kAreaAssignment.Values[0];
                string csiStoryName = e2kAreaAssignment.Values[1];
                // All keys are read for every row. Each area kind below uses only the subset that
                // applies to it.
                E2kParameterValue<string> e2kSection = Ops.GetE2kValue<string>(objLine, "SECTION", 1);
                E2kParameterValue<string> e2kWallPier = Ops.GetE2kValue<string>(objLine, "PIER", 1);
                E2kParameterValue<string> e2kWallSpandrel = Ops.GetE2kValue<string>(objLine, "SPANDREL", 1);
                E2kParameterValue<string> e2kDiaphragm = Ops.GetE2kValue<string>(objLine, "DIAPH", 1);
                E2kParameterValue<string> e2kObjectMeshType = Ops.GetE2kValue<string>(objLine, "OBJMESHTYPE", 1);
                E2kParameterValue<string> e2kCardinalPoint = Ops.GetE2kValue<string>(objLine, "CARDINALPOINT", 1);
                E2kParameterValue<string> e2kTransformStiffnessForOffsets = Ops.GetE2kValue<string>(objLine, "TRANSFORMSTIFFNESSFOROFFSETS", 1);
                E2kParameterValue<double> e2kAngle = Ops.GetE2kValue<double>(objLine, "ANG", 1);
                E2kParameterValue<bool> e2kAddRestraint = Ops.GetE2kValue<bool>(objLine, "ADDRESTRAINT", 1);
                E2kParameterValue<double> e2kPropModifierF11 = Ops.GetE2kValue<double>(objLine, "PROPMODF11", 1);
                E2kParameterValue<double> e2kPropModifierF22 = Ops.GetE2kValue<double>(objLine, "PROPMODF22", 1);
                E2kParameterValue<double> e2kPropModifierF12 = Ops.GetE2kValue<double>(objLine, "PROPMODF12", 1);
                E2kParameterValue<double> e2kPropModifierM11 = Ops.GetE2kValue<double>(objLine, "PROPMODM11", 1);
                E2kParameterValue<double> e2kPropModifierM22 = Ops.GetE2kValue<double>(objLine, "PROPMODM22", 1);
                E2kParameterValue<double> e2kPropModifierM12 = Ops.GetE2kValue<double>(objLine, "PROPMODM12", 1);
                E2kParameterValue<double> e2kPropModifierV13 = Ops.GetE2kValue<double>(objLine, "PROPMODV13", 1);
                E2kParameterValue<double> e2kPropModifierV23 = Ops.GetE2kValue<double>(objLine, "PROPMODV23", 1);
                E2kParameterValue<double> e2kPropModifierMass = Ops.GetE2kValue<double>(objLine, "PROPMODM", 1);
                E2kParameterValue<double> e2kPropModifierWeight = Ops.GetE2kValue<double>(objLine, "PROPMODW", 1);

                // The story must exist under this name, since its area lists are searched next.
                var story = Building.Stories.Find(delegate (Structure.Story s) { return s.Name == csiStoryName; });
                // The matching row in "AREA CONNECTIVITIES" gives the area kind, which the
                // assignment row does not carry.
                string areaLineAssignment = _e2k.FindLineFromBlock<string>("AREA CONNECTIVITIES", "AREA", csiLabel);

                E2kParameterValue<string> storyStringType = Ops.GetE2kValue<string>(areaLineAssignment, "AREA", 2);
                // As with lines, Values[1] is the kind word after the repeated label. Kinds other
                // than the four handled below change nothing.
                eAreaType areaType = EnumMapper.MapAreaType(storyStringType.Values[1]);
                if (areaType == eAreaType.Floor)
                {
                    // An existing floor with this label on the story is updated; otherwise a new
                    // one is created and added.
                    var floor = story.Floors.Find(delegate (Structure.Floor x) { return x.Label == csiLabel; });
                    if (floor == null)
                    {
                        floor = new Structure.Floor();
                        floor.Label = csiLabel;
                        floor.Story = story;
                        story.Floors.Add(floor);
                    }
                    if (e2kSection.Found)
                    {
                        // The section is assigned from the Find result without checking first that
                        // the name exists, unlike the frame section lookup.
                        floor.Section = Building.AreaSections.Find(delegate (Section.IAreaSection x) { return x.Name == e2kSection.FirstValue; });
                    }
                    if (e2kDiaphragm.Found)
                    {
                        // Floors and ramps take a diaphragm by name; walls and openings ignore
                        // DIAPH.
                        floor.Diaphragm = Building.Diaphragms.Find(delegate (Assignments.Diaphragm x) { return x.Name == e2kDiaphragm.FirstValue; });
                    }
                    if (e2kAngle.Found)
                    {
                        floor.LocalAxisAngle = e2kAngle.FirstValue;
                    }
                    // Ten area modifiers are checked. If any is present, the whole set is
                    // replaced, with missing factors set to 1. Example: PROPMODM11 0.25 alone
                    // gives M11 0.25 and the other nine 1.
                    if (e2kPropModifierF11.Found || e2kPropModifierF12.Found || e2kPropModifierF22.Found || e2kPropModifierM11.Found || e2kPropModifierM12.Found || e2kPropModifierM22.Found || e2kPropModifierMass.Found || e2kPropModifierWeight.Found || e2kPropModifierV13.Found || e2kPropModifierV23.Found)
                    {
                        floor.PropertyModifiers = new sAreaPropertyModifiers()
                        {
                            F11 = e2kPropModifierF11.Found ? e2kPropModifierF11.FirstValue : 1,
                            F12 = e2kPropModifierF12.Found ? e2kPropModifierF12.FirstValue : 1,
                            F22 = e2kPropModifierF22.Found ? e2kPropModifierF22.FirstValue : 1,
                            M11 = e2kPropModifierM11.Found ? e2kPropModifierM11.FirstValue : 1,
                            M12 = e2kPropModifierM12.Found ? e2kPropModifierM12.FirstValue : 1,
                            M22 = e2kPropModifierM22.Found ? e2kPropModifierM22.FirstValue : 1,
                            Mass = e2kPropModifierMass.Found ? e2kPropModifierMass.FirstValue : 1,
                            Weight = e2kPropModifierWeight.Found ? e2kPropModifierWeight.FirstValue : 1,
                            V13 = e2kPropModifierV13.Found ? e2kPropModifierV13.FirstValue : 1,
                            V23 = e2kPropModifierV23.Found ? e2kPropModifierV23.FirstValue : 1,
                        };
                    }
                }
                else if (areaType == eAreaType.Wall)
                {
                    // Walls take a section, angle, pier and spandrel, but no diaphragm.
                    var wall = story.Walls.Find(delegate (Structure.Wall x) { return x.Label == csiLabel; });
                    if (wall == null)
                    {
                        wall = new Structure.Wall();
                        wall.Label = csiLabel;
                        wall.Story = story;
                        story.Walls.Add(wall);
                    }
                    if (e2kSection.Found)
                    {
                        // As for floors, the result of Find is assigned without first checking
                        // that the name exists.
                        wall.Section = Building.AreaSections.Find(delegate (Section.IAreaSection x) { return x.Name == e2kSection.FirstValue; });
                    }
                    if (e2kAngle.Found)
                    {
                        wall.LocalAxisAngle = e2kAngle.FirstValue;
                    }
                    // Pier and spandrel labels are stored as plain strings, without looking them
                    // up anywhere.
                    if (e2kWallPier.Found)
                    {
                        wall.Pier = e2kWallPier.FirstValue;
                    }
                    if (e2kWallSpandrel.Found)
                    {
                        wall.Spandrel = e2kWallSpandrel.FirstValue;
                    }
                    // Same all-or-nothing modifier replacement as for floors, with missing factors
                    // set to 1.
                    if (e2kPropModifierF11.Found || e2kPropModifierF12.Found || e2kPropModifierF22.Found || e2kPropModifierM11.Found || e2kPropModifierM12.Found || e2kPropModifierM22.Found || e2kPropModifierMass.Found || e2kPropModifierWeight.Found || e2kPropModifierV13.Found || e2kPropModifierV23.Found)
                    {
                        wall.PropertyModifiers = new sAreaPropertyModifiers()
                        {
                            F11 = e2kPropModifierF11.Found ? e2kPropModifierF11.FirstValue : 1,
                            F12 = e2kPropModifierF12.Found ? e2kPropModifierF12.FirstValue : 1,
                            F22 = e2kPropModifierF22.Found ? e2kPropModifierF22.FirstValue : 1,
                            M11 = e2kPropModifierM11.Found ? e2kPropModifierM11.FirstValue : 1,
                            M12 = e2kPropModifierM12.Found ? e2kPropModifierM12.FirstValue : 1,
                            M22 = e2kPropModifierM22.Found ? e2kPropModifierM22.FirstValue : 1,
                            Mass = e2kPropModifierMass.Found ? e2kPropModifierMass.FirstValue : 1,
                            Weight = e2kPropModifierWeight.Found ? e2kPropModifierWeight.FirstValue : 1,
                            V13 = e2kPropModifierV13.Found ? e2kPropModifierV13.FirstValue : 1,
                            V23 = e2kPropModifierV23.Found ? e2kPropModifierV23.FirstValue : 1,
                        };
                    }
                }
                else if (areaType == eAreaType.Opening)
                {
                    // Openings take only an angle and property modifiers. SECTION and DIAPH on an
                    // opening row are not used.
                    var opening = story.Openings.Find(delegate (Structure.Opening x) { return x.Label == csiLabel; });
                    if (opening == null)
                    {
                        opening = new Structure.Opening();
                        opening.Label = csiLabel;
                        opening.Story = story;
                        story.Openings.Add(opening);
                    }
                    if (e2kAngle.Found)
                    {
                        opening.LocalAxisAngle = e2kAngle.FirstValue;
                    }
                    // Same all-or-nothing modifier replacement as for floors.
                    if (e2kPropModifierF11.Found || e2kPropModifierF12.Found || e2kPropModifierF22.Found || e2kPropModifierM11.Found || e2kPropModifierM12.Found || e2kPropModifierM22.Found || e2kPropModifierMass.Found || e2kPropModifierWeight.Found || e2kPropModifierV13.Found || e2kPropModifierV23.Found)
                    {
                        opening.PropertyModifiers = new sAreaPropertyModifiers()
                        {
                            F11 = e2kPropModifierF11.Found ? e2kPropModifierF11.FirstValue : 1,
                            F12 = e2kPropModifierF12.Found ? e2kPropModifierF12.FirstValue : 1,
                            F22 = e2kPropModifierF22.Found ? e2kPropModifierF22.FirstValue : 1,
                            M11 = e2kPropModifierM11.Found ? e2kPropModifierM11.FirstValue : 1,
                            M12 = e2kPropModifierM12.Found ? e2kPropModifierM12.FirstValue : 1,
                            M22 = e2kPropModifierM22.Found ? e2kPropModifierM22.FirstValue : 1,
                            Mass = e2kPropModifierMass.Found ? e2kPropModifierMass.FirstValue : 1,
                            Weight = e2kPropModifierWeight.Found ? e2kPropModifierWeight.FirstValue : 1,
                            V13 = e2kPropModifierV13.Found ? e2kPropModifierV13.FirstValue : 1,
                            V23 = e2kPropModifierV23.Found ? e2kPropModifierV23.FirstValue : 1,
                        };
                    }
                }
                else if (areaType == eAreaType.Ramp)
                {
                    // Ramps are handled like floors: section, diaphragm, angle and modifiers, but
                    // no pier or spandrel.
                    var ramp = story.Ramps.Find(delegate (Structure.Ramp x) { return x.Label == csiLabel; });
                    if (ramp == null)
                    {
                        ramp = new Structure.Ramp();
                        ramp.Label = csiLabel;
                        ramp.Story = story;
                        story.Ramps.Add(ramp);
                    }
                    if (e2kSection.Found)
                    {
                        ramp.Section = Building.AreaSections.Find(delegate (Section.IAreaSection x) { return x.Name == e2kSection.FirstValue; });
                    }
                    if (e2kDiaphragm.Found)
                    {
                        ramp.Diaphragm = Building.Diaphragms.Find(delegate (Assignments.Diaphragm x) { return x.Name == e2kDiaphragm.FirstValue; });
                    }
                    if (e2kAngle.Found)
                    {
                        ramp.LocalAxisAngle = e2kAngle.FirstValue;
                    }
                    // Same all-or-nothing modifier replacement, with missing factors set to 1.
                    if (e2kPropModifierF11.Found || e2kPropModifierF12.Found || e2kPropModifierF22.Found || e2kPropModifierM11.Found || e2kPropModifierM12.Found || e2kPropModifierM22.Found || e2kPropModifierMass.Found || e2kPropModifierWeight.Found || e2kPropModifierV13.Found || e2kPropModifierV23.Found)
                    {
                        ramp.PropertyModifiers = new sAreaPropertyModifiers()
                        {
                            F11 = e2kPropModifierF11.Found ? e2kPropModifierF11.FirstValue : 1,
                            F12 = e2kPropModifierF12.Found ? e2kPropModifierF12.FirstValue : 1,
                            F22 = e2kPropModifierF22.Found ? e2kPropModifierF22.FirstValue : 1,
                            M11 = e2kPropModifierM11.Found ? e2kPropModifierM11.FirstValue : 1,
                            M12 = e2kPropModifierM12.Found ? e2kPropModifierM12.FirstValue : 1,
                            M22 = e2kPropModifierM22.Found ? e2kPropModifierM22.FirstValue : 1,
                            Mass = e2kPropModifierMass.Found ? e2kPropModifierMass.FirstValue : 1,
                            Weight = e2kPropModifierWeight.Found ? e2kPropModifierWeight.FirstValue : 1,
                            V13 = e2kPropModifierV13.Found ? e2kPropModifierV13.FirstValue : 1,
                            V23 = e2kPropModifierV23.Found ? e2kPropModifierV23.FirstValue : 1,
                        };
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
