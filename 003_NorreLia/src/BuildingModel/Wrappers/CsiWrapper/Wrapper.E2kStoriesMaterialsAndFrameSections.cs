/*
 * Reads the block-structured e2k text held in _e2k and fills the shared Building model with
 * stories, diaphragms, materials, rebar sizes, frame sections, nonprismatic sections and
 * auto-select lists. Each method finds one named block and walks its lines, skipping lines that
 * lack the block's name key. It pulls keyed values through Ops.GetE2kValue and maps text codes to
 * enums through EnumMapper. Several methods look a name up in Building before creating an object,
 * so a name seen again adds to the object already there. Later steps resolve materials and
 * sections by name from what earlier steps added. Call order therefore matters: materials before
 * frame sections, and frame sections before nonprismatic sections and auto-select lists.
 */
using System.Collections.Concurrent;
using BuildingModel.Section;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using BuildingModel.Assignments;
using BuildingModel.Material;
using BuildingModel.Structure;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        #region function

        /// <summary>
        /// Builds one Story per STORIES line that carries a STORY name, copying HEIGHT, SIMILARTO
        /// and ELEV only when they are present, and then derives elevations from the bottom of the
        /// list upward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillStories()
        {
            // A file without a STORIES block leaves Building.Stories unchanged.
            var stories = _e2k.Blocks.Find(_ => _.Name == "STORIES");
            if (stories == null)
                return;
            for (var i = 0; i < stories.Body.Count; i++)
            {
                var storyString = stories.Body[i];
                var name = Ops.GetE2kValue<string>(storyString, "STORY", 1);
                if (!name.Found)
                    continue;
                var height = Ops.GetE2kValue<double>(storyString, "HEIGHT");
                var similarTo = Ops.GetE2kValue<string>(storyString, "SIMILARTO");
                var masterStory = Ops.GetE2kValue<bool>(storyString, "MASTERSTORY");
                var elev = Ops.GetE2kValue<double>(storyString, "ELEV");

                // Stories are always appended and never matched by name, so calling this again
                // adds a second set of Story objects.
                var story = new Story();
                story.Name = name.FirstValue;
                story.Building = Building;
                if (height.Found)
                    story.Height = height.FirstValue;
                if (similarTo.Found)
                    story.SimilarTo = similarTo.FirstValue;
                if (elev.Found)
                    story.Elevation = elev.FirstValue;

                Building.Stories.Add(story);
            }
            // Starting at the second-to-last story and moving toward the front, each elevation
            // becomes the next story's elevation plus its own height. The last story is therefore
            // the base and keeps its ELEV, while any ELEV read for the others is replaced.
            // Example: last story at 0, story[1] height 3 and story[0] height 4 give elevations 3
            // and 7. With zero or one story the loop does not run.
            for (var i = Building.Stories.Count - 2; i >= 0; i--) //loop to fill elevations in case elev is not defined in file
            {
                Building.Stories[i].Elevation = Building.Stories[i + 1].Elevation + Building.Stories[i].Height;
            }
        }

        /// <summary>
        /// Adds a Diaphragm for each DIAPHRAGM NAMES line that has a name, with its rigidity mapped
        /// from the TYPE value. Names are not checked against diaphragms already in Building.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillDiaphragmNames()
        {
            var types = _e2k.Blocks.Find(_ => _.Name == "DIAPHRAGM NAMES");
            if (types == null)
                return;
            for (var i = 0; i < types.Body.Count; i++)
            {
                var item = types.Body[i];
                var diaphragmName = Ops.GetE2kValue<string>(item, "DIAPHRAGM", 1);
                if (!diaphragmName.Found)
                    continue;
                var diaphragmType = Ops.GetE2kValue<string>(item, "TYPE");
                var type = EnumMapper.MapDiaphragmRigidity(diaphragmType.FirstValue);

                var diaphragm = new Diaphragm(diaphragmName.FirstValue, type);
                Building.Diaphragms.Add(diaphragm);
            }
        }

        /// <summary>
        /// Creates or updates one material per named MATERIAL PROPERTIES line. The design type
        /// picks the material class and which strength keys are copied, and only keys found on the
        /// line overwrite properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillMaterialProperties()
        {
            var mats = _e2k.Blocks.Find(_ => _.Name == "MATERIAL PROPERTIES");
            if (mats == null)
                return;
            for (var i = 0; i < mats.Body.Count; i++)
            {
                var item = mats.Body[i];
                var name = Ops.GetE2kValue<string>(item, "MATERIAL", 1);
                if (!name.Found)
                    continue;
                E2kParameterValue<string> designType;
                // Etabs 9 files keep the design type under DESIGNTYPE and other sources under
                // TYPE. The lookup is given the whole block body, the MATERIAL key and this name
                // rather than only the current line.
                if (Source == eSource.Etabs9)
                    designType = Ops.GetE2kValue<string>(mats.Body, new[] { "DESIGNTYPE" }, new[] { "MATERIAL" }, name.FirstValue);
                else
                    designType = Ops.GetE2kValue<string>(mats.Body, new[] { "TYPE" }, new[] { "MATERIAL" }, name.FirstValue);
                var weightPerVolume = Ops.GetE2kValue<double>(item, "WEIGHTPERVOLUME", 1, "W");
                var e = Ops.GetE2kValue<double>(item, "E", 1);
                var u = Ops.GetE2kValue<double>(item, "U", 1);
                var a = Ops.GetE2kValue<double>(item, "A", 1);
                var fc = Ops.GetE2kValue<double>(item, "FC", 1);
                var lightWeight = Ops.GetE2kValue<bool>(item, "LIGHTWEIGHT", 1);
                var fcsFactor = Ops.GetE2kValue<double>(item, "FCSFACTOR", 1);
                var fy = Ops.GetE2kValue<double>(item, "FY", 1);
                var fys = Ops.GetE2kValue<double>(item, "FYS", 1); //Etabs 9
                var fu = Ops.GetE2kValue<double>(item, "FU", 1);
                var fye = Ops.GetE2kValue<double>(item, "FYE", 1);
                var fue = Ops.GetE2kValue<double>(item, "FUE", 1);
                var fm = Ops.GetE2kValue<double>(item, "FM", 1);

                //create the material based on its type
                var matType = EnumMapper.MapMaterialDesignType(designType.FirstValue);
                // Lines whose design type maps to Unknown create nothing.
                if (matType == eMaterialDesignType.Unknown)
                    continue;

                // An existing material of this name is reused, so several lines for one material
                // build up a single object, each setting only the values it carries.
                var material = Building.Materials.Find(_ => _.Name == name.FirstValue);
                if (matType == eMaterialDesignType.Concrete)
                {
                    Concrete concrete;
                    if (material == null)
                    {
                        concrete = new Concrete();
                        concrete.Name = name.FirstValue;
                        Building.Materials.Add(concrete);
                    }
                    else concrete = material as Concrete;
                    if (weightPerVolume.Found)
                        concrete.WeightPerUnitVolume = weightPerVolume.FirstValue;
                    if (e.Found)
                        concrete.ModulusOfElasticity = e.FirstValue;
                    if (u.Found)
                        concrete.PoissonRatio = u.FirstValue;
                    if (a.Found)
                        concrete.ShearModulus = a.FirstValue;
                    if (fc.Found)
                        concrete.Fc = fc.FirstValue;
                    // The shear strength reduction factor is written only when LIGHTWEIGHT is
                    // present, and in that case a missing FCSFACTOR sets it to 1.
                    if (lightWeight.Found)
                    {
                        concrete.LightWeightConcrete = lightWeight.FirstValue;
                        if (fcsFactor.Found)
                            concrete.ShearStrengthReductionFactor = fcsFactor.FirstValue;
                        else
                            concrete.ShearStrengthReductionFactor = 1;
                    }

                    // In Etabs 9 the FY value sits on the concrete line itself. Here it becomes a
                    // separate Rebar material named after the concrete plus LongRebarMatSuffix,
                    // with only Fy filled and Fu, modulus and thermal coefficient set to 0.
                    if (Source == eSource.Etabs9 && fy.Found) //create concrete reinforcing if exists: Etabs9
                    {
                        var rebar = new BuildingModel.Material.Rebar();
                        var rebarName = name.FirstValue + LongRebarMatSuffix;
                        rebar.Name = rebarName;
                        rebar.CoeffOfThermalExpansion = 0;
                        rebar.Fu = 0;
                        rebar.Fy = fy.FirstValue;
                        rebar.ModulusOfElasticity = 0;
                        Building.Materials.Add(rebar);
                    }
                    // FYS likewise yields a second Rebar material named with ConfRebarMatSuffix.
                    // Neither rebar is checked against materials already in Building, so repeated
                    // concrete lines carrying FY or FYS add more entries.
                    if (Source == eSource.Etabs9 && fys.Found) //create concrete reinforcing if exists: Etabs9
                    {
                        var rebar = new BuildingModel.Material.Rebar();
                        var rebarName = name.FirstValue + ConfRebarMatSuffix;
                        rebar.Name = rebarName;
                        rebar.CoeffOfThermalExpansion = 0;
                        rebar.Fu = 0;
                        rebar.Fy = fys.FirstValue;
                        rebar.ModulusOfElasticity = 0;
                        Building.Materials.Add(rebar);
                    }
                }
                else if (matType == eMaterialDesignType.Steel)
                {
                    // Steel copies the elastic values plus FY, FU, FYE and FUE.
                    Steel steel;
                    if (material == null)
                    {
                        steel = new Steel();
                        steel.Name = name.FirstValue;
                        Building.Materials.Add(steel);
                    }
                    else steel = material as Steel;
                    if (weightPerVolume.Found)
                        steel.WeightPerUnitVolume = weightPerVolume.FirstValue;
                    if (e.Found)
                        steel.ModulusOfElasticity = e.FirstValue;
                    if (u.Found)
                        steel.PoissonRatio = u.FirstValue;
                    if (a.Found)
                        steel.ShearModulus = a.FirstValue;
                    if (fy.Found)
                        steel.Fy = fy.FirstValue;
                    if (fu.Found)
                        steel.Fu = fu.FirstValue;
                    if (fye.Found)
                        steel.Fye = fye.FirstValue;
                    if (fue.Found)
                        steel.Fue = fue.FirstValue;
                }
                else if (matType == eMaterialDesignType.Rebar)
                {
                    // A rebar material takes no Poisson ratio and no FYE or FUE, only weight,
                    // modulus, shear modulus, FY and FU.
                    BuildingModel.Material.Rebar rebar;
                    if (material == null)
                    {
                        rebar = new BuildingModel.Material.Rebar();
                        rebar.Name = name.FirstValue;
                        Building.Materials.Add(rebar);
                    }
                    else rebar = material as BuildingModel.Material.Rebar;
                    if (weightPerVolume.Found)
                        rebar.WeightPerUnitVolume = weightPerVolume.FirstValue;
                    if (e.Found)
                        rebar.ModulusOfElasticity = e.FirstValue;
                    if (a.Found)
                        rebar.ShearModulus = a.FirstValue;
                    if (fy.Found)
                        rebar.Fy = fy.FirstValue;
                    if (fu.Found)
                        rebar.Fu = fu.FirstValue;
                }
                else if (matType == eMaterialDesignType.None)
                {
                    // The None type carries only weight and elastic constants.
                    None none;
                    if (material == null)
                    {
                        none = new None();
                        none.Name = name.FirstValue;
                        Building.Materials.Add(none);
                    }
                    else none = material as None;
                    if (weightPerVolume.Found)
                        none.WeightPerUnitVolume = weightPerVolume.FirstValue;
                    if (e.Found)
                        none.ModulusOfElasticity = e.FirstValue;
                    if (u.Found)
                        none.PoissonRatio = u.FirstValue;
                    if (a.Found)
                        none.ShearModulus = a.FirstValue;
                }
                else if (matType == eMaterialDesignType.Masonry)
                {
                    // Masonry adds the FM strength to the elastic values.
                    Masonry masonry;
                    if (material == null)
                    {
                        masonry = new Masonry();
                        masonry.Name = name.FirstValue;
                        Building.Materials.Add(masonry);
                    }
                    else masonry = material as Masonry;
                    if (weightPerVolume.Found)
                        masonry.WeightPerUnitVolume = weightPerVolume.FirstValue;
                    if (e.Found)
                        masonry.ModulusOfElasticity = e.FirstValue;
                    if (u.Found)
                        masonry.PoissonRatio = u.FirstValue;
                    if (a.Found)
                        masonry.ShearModulus = a.FirstValue;
                    if (fm.Found)
                        masonry.Fm = fm.FirstValue;
                }
            }
        }

        /// <summary>
        /// Adds a section-level Rebar size for each REBARDEFINITION line. A name already in
        /// Building.Rebars is skipped, so the first definition of a name wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillRebarDefinitions()
        {
            var mats = _e2k.Blocks.Find(_ => _.Name == "REBAR DEFINITIONS");
            if (mats == null)
                return;
            for (var i = 0; i < mats.Body.Count; i++)
            {
                var item = mats.Body[i];
                var name = Ops.GetE2kValue<string>(item, "REBARDEFINITION", 1);
                if (!name.Found)
                    continue;
                var rebar = Building.Rebars.Exists(_ => _.Name == name.FirstValue);
                if (rebar) continue;
                var area = Ops.GetE2kValue<double>(item, "AREA", 1);
                var dia = Ops.GetE2kValue<double>(item, "DIA", 1);
                var rebarObj = new BuildingModel.Section.Rebar();
                rebarObj.Name = name.FirstValue;
                rebarObj.Area = area.FirstValue;
                rebarObj.Diameter = dia.FirstValue;
                Building.Rebars.Add(rebarObj);
            }
        }

        /// <summary>
        /// Builds Nonprismatic frame sections from NONPRISMATIC SECTIONS. Each line adds one
        /// segment to the section named on it, so a section spread over several lines gets its
        /// segments in line order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillNonprismaticSections()
        {
            var np = _e2k.Blocks.Find(_ => _.Name == "NONPRISMATIC SECTIONS");
            if (np == null)
                return;
            for (var i = 0; i < np.Body.Count; i++)
            {
                var item = np.Body[i];
                var name = Ops.GetE2kValue<string>(item, "NONPRISMATICSECTION", 1);
                if (!name.Found)
                    continue;
                var startSecName = Ops.GetE2kValue<string>(item, "STARTSEC", 1);
                var endSecName = Ops.GetE2kValue<string>(item, "ENDSEC", 1);
                var fLength = Ops.GetE2kValue<double>(item, "FLENGTH", 1);
                var vLength = Ops.GetE2kValue<double>(item, "VLENGTH", 1);
                var vari3 = Ops.GetE2kValue<string>(item, "VARI3", 1);
                var vari2 = Ops.GetE2kValue<string>(item, "VARI2", 1);
                var vari3Type = EnumMapper.MapVariation(vari3.FirstValue);
                var vari2Type = EnumMapper.MapVariation(vari2.FirstValue);

                Nonprismatic frame;
                // A section of this name added by an earlier line is reused, so its segments
                // accumulate.
                var secFrame = Building.FrameSections.Find(_ => _.Name == name.FirstValue);
                if (secFrame == null)
                {
                    frame = new Nonprismatic();
                    frame.Name = name.FirstValue;
                    Building.FrameSections.Add(frame);
                }
                else frame = secFrame as Nonprismatic;

                var segment = new NonprismaticSegment();
                // Start and end sections are resolved by name among Building.FrameSections, so the
                // prismatic sections must already be filled when this runs. A name that is not
                // found leaves that end null.
                segment.StartSection = Building.FrameSections.Find(_ => _.Name == startSecName.FirstValue);
                segment.EndSection = Building.FrameSections.Find(_ => _.Name == endSecName.FirstValue);
                // FLENGTH takes priority and marks the length absolute. VLENGTH is used only
                // without FLENGTH and marks it relative. With neither key, LengthType is Unknown
                // and Length is not set.
                if (fLength.Found)
                {
                    segment.Length = fLength.FirstValue;
                    segment.LengthType = eAbsoluteOtRelative.Absolute;
                }
                else if (vLength.Found)
                {
                    segment.Length = vLength.FirstValue;
                    segment.LengthType = eAbsoluteOtRelative.Relative;
                }
                else segment.LengthType = eAbsoluteOtRelative.Unknown;
                // The VARI3 and VARI2 values, mapped above, are stored as the EI33 and EI22
                // variations of this segment.
                segment.EI33Variation = vari3Type;
                segment.EI22Variation = vari2Type;
                frame.Segments.Add(segment);
            }
        }

        /// <summary>
        /// Creates or updates rectangular and circular beam and column sections, and auto-select
        /// lists, from FRAME SECTIONS. The class is chosen from SHAPE together with the TYPE found
        /// for the same name in CONCRETE SECTIONS.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void E2kFillFrameSections()
        {
            var secFrames = _e2k.Blocks.Find(_ => _.Name == "FRAME SECTIONS");
            if (secFrames == null)
                return;
            var secConcrete = _e2k.Blocks.Find(_ => _.Name == "CONCRETE SECTIONS");
            // Without a CONCRETE SECTIONS block every line type is taken as unknown.
            for (var i = 0; i < secFrames.Body.Count; i++)
            {
                //fill frame sections names
                var frameSection = secFrames.Body[i];
                var name = Ops.GetE2kValue<string>(frameSection, "FRAMESECTION", 1);
                if (!name.Found)
                    continue;
                var material = Ops.GetE2kValue<string>(frameSection, "MATERIAL", 1);
                var shape = Ops.GetE2kValue<string>(frameSection, "SHAPE", 1);
                var depth = Ops.GetE2kValue<double>(frameSection, "D", 1);
                var width = Ops.GetE2kValue<double>(frameSection, "B", 1);
                var aModifier = Ops.GetE2kValue<double>(frameSection, "AMOD", 1);
                var a2Modifier = Ops.GetE2kValue<double>(frameSection, "A2MOD", 1);
                var a3Modifier = Ops.GetE2kValue<double>(frameSection, "A3MOD", 1);
                var i22Modifier = Ops.GetE2kValue<double>(frameSection, "I2MOD", 1);
                var i33Modifier = Ops.GetE2kValue<double>(frameSection, "I3MOD", 1);
                var massModifier = Ops.GetE2kValue<double>(frameSection, "MMOD", 1);
                var torsionModifier = Ops.GetE2kValue<double>(frameSection, "JMOD", 1);
                var weightModifier = Ops.GetE2kValue<double>(frameSection, "WMOD", 1);
                var autoSelectType = Ops.GetE2kValue<string>(frameSection, "AUTOSELECTDESIGNTYPE", 1);
                var shapeType = EnumMapper.MapFrameShape(shape.FirstValue);
                var autoSelectDesignType = EnumMapper.MapDesignType(autoSelectType.FirstValue);

                // These are built by E2kFillNonprismaticSections, which looks their end sections
                // up among the ones added here.
                if (shapeType == eFrameShape.Nonprismatic) //nonprismatic sections are created in separated block
                    continue;

                // An auto-select line always adds a new list carrying only its name and design
                // type. Its members come from E2kFillAutoSelectSectionList, which finds this list
                // by name when it runs afterwards.
                if (shapeType == eFrameShape.AutoSelectList)
                {
                    var autoSelectSection = new FrameAutoSelectList();
                    autoSelectSection.Name = name.FirstValue;
                    autoSelectSection.DesignType = autoSelectDesignType;
                    Building.FrameAutoSelectLists.Add(autoSelectSection);
                    continue;
                }
                // The line type is taken from the CONCRETE SECTIONS line whose CONCRETESECTION
                // name equals this section's name. It is what separates columns from beams for new
                // rectangular sections.
                var lineTypeType = secConcrete == null
                    ? eLineType.Unknown
                    : EnumMapper.MapLineType(Ops.GetE2kValue<string>(secConcrete.Body, new[] { "TYPE" }, new[] { "CONCRETESECTION" }, name.FirstValue).FirstValue);


                // An existing section of this name is updated whatever the current line's shape,
                // as long as its class matches a branch. New sections are created only when shape
                // and line type match.
                var sectionObject = Building.FrameSections.Find(_ => _.Name == name.FirstValue);
                // Because && binds tighter than ||, this reads as (new, rectangular and column) or
                // (existing RectangleColumn), the same form as the branches below.
                if (sectionObject == null && (shapeType == eFrameShape.Rectangular && lineTypeType == eLineType.Column) ||
                    (sectionObject != null && sectionObject is RectangleColumn))
                {
                    RectangleColumn sec;
                    if (sectionObject == null)
                    {
                        sec = new RectangleColumn();
                        sec.Name = name.FirstValue;
                        Building.FrameSections.Add(sec);
                    }
                    else sec = sectionObject as RectangleColumn;
                    if (material.Found)
                        sec.Material = Building.Materials.Find(_ => _.Name == material.FirstValue);
                    if (depth.Found)
                        sec.Depth = depth.FirstValue;
                    if (width.Found)
                        sec.Width = width.FirstValue;
                    // Modifiers are written only when at least one modifier key is present, and
                    // missing ones default to 1. For example, a line with only I3MOD 0.7 gives I33
                    // 0.7 and 1 for all others. With no modifier key, modifiers already on an
                    // existing section stay as they are.
                    if (aModifier.Found || a2Modifier.Found || a3Modifier.Found || i22Modifier.Found || i33Modifier.Found ||
                        massModifier.Found || torsionModifier.Found || weightModifier.Found)
                        sec.PropertyModifiers =
                            new sFramePropertyModifiers()
                            {
                                Area = aModifier.Found ? aModifier.FirstValue : 1,
                                As2 = a2Modifier.Found ? a2Modifier.FirstValue : 1,
                                As3 = a3Modifier.Found ? a3Modifier.FirstValue : 1,
                                I22 = i22Modifier.Found ? i22Modifier.FirstValue : 1,
                                I33 = i33Modifier.Found ? i33Modifier.FirstValue : 1,
                                Mass = massModifier.Found ? massModifier.FirstValue : 1,
                                Torsion = torsionModifier.Found ? torsionModifier.FirstValue : 1,
                                Weight = weightModifier.Found ? weightModifier.FirstValue : 1
                            };
                }
                else if ((sectionObject == null && shapeType == eFrameShape.Rectangular && lineTypeType == eLineType.Beam) ||
                         (sectionObject != null && sectionObject is RectangleBeam))
                {
                    // Rectangular beams follow the same rules as columns, reading depth from D and
                    // width from B.
                    RectangleBeam sec;
                    if (sectionObject == null)
                    {
                        sec = new RectangleBeam();
                        sec.Name = name.FirstValue;
                        Building.FrameSections.Add(sec);
                    }
                    else sec = sectionObject as RectangleBeam;
                    if (material.Found)
                        sec.Material = Building.Materials.Find(_ => _.Name == material.FirstValue);
                    if (depth.Found)
                        sec.Depth = depth.FirstValue;
                    if (width.Found)
                        sec.Width = width.FirstValue;
                    if (aModifier.Found || a2Modifier.Found || a3Modifier.Found || i22Modifier.Found || i33Modifier.Found ||
                        massModifier.Found || torsionModifier.Found || weightModifier.Found)
                        sec.PropertyModifiers =
                            new sFramePropertyModifiers()
                            {
                                Area = aModifier.Found ? aModifier.FirstValue : 1,
                                As2 = a2Modifier.Found ? a2Modifier.FirstValue : 1,
                                As3 = a3Modifier.Found ? a3Modifier.FirstValue : 1,
                                I22 = i22Modifier.Found ? i22Modifier.FirstValue : 1,
                                I33 = i33Modifier.Found ? i33Modifier.FirstValue : 1,
                                Mass = massModifier.Found ? massModifier.FirstValue : 1,
                                Torsion = torsionModifier.Found ? torsionModifier.FirstValue : 1,
                                Weight = weightModifier.Found ? weightModifier.FirstValue : 1
                            };
                }
                else if ((sectionObject == null && shapeType == eFrameShape.Circle && lineTypeType == eLineType.Column) ||
                         (sectionObject != null && sectionObject is CircleColumn))
                {
                    // Circular columns take D as the diameter and do not use B.
                    CircleColumn sec;
                    if (sectionObject == null)
                    {
                        sec = new CircleColumn();
                        sec.Name = name.FirstValue;
                        Building.FrameSections.Add(sec);
                    }
                    else sec = sectionObject as CircleColumn;
                    if (material.Found)
                        sec.Material = Building.Materials.Find(_ => _.Name == material.FirstValue);
                    if (depth.Found)
                        sec.Diameter = depth.FirstValue;
                    if (aModifier.Found || a2Modifier.Found || a3Modifier.Found || i22Modifier.Found || i33Modifier.Found ||
                        massModifier.Found || torsionModifier.Found || weightModifier.Found)
                        sec.PropertyModifiers =
                            new sFramePropertyModifiers()
                            {
                                Area = aModifier.Found ? aModifier.FirstValue : 1,
                                As2 = a2Modifier.Found ? a2Modifier.FirstValue : 1,
                                As3 = a3Modifier.Found ? a3Modifier.FirstValue : 1,
                                I22 = i22Modifier.Found ? i22Modifier.FirstValue : 1,
                                I33 = i33Modifier.Found ? i33Modifier.FirstValue : 1,
                                Mass = massModifier.Found ? massModifier.FirstValue : 1,
                                Torsion = torsionModifier.Found ? torsionModifier.FirstValue : 1,
                                Weight = weightModifier.Found ? weightModifier.FirstValue : 1
                            };
                }
                else if (sectionObject == null && (shapeType == eFrameShape.Unknown || lineTypeType == eLineType.Unknown))
                {
                    // A new section with an unknown shape or line type becomes an UnknownFrame
                    // with no material or dimensions, and it always gets modifiers, all 1 when
                    // none are given. A new line with a known shape and line type that fits no
                    // branch, such as a circle with a beam type, adds nothing. An existing section
                    // of any other class is left untouched.
                    var sec = new UnknownFrame();
                    sec.Name = name.FirstValue;
                    sec.PropertyModifiers =
                        new sFramePropertyModifiers()
                        {
                            Area = aModifier.Found ? aModifier.FirstValue : 1,
                            As2 = a2Modifier.Found ? a2Modifier.FirstValue : 1,
                            As3 = a3Modifier.Found ? a3Modifier.FirstValue : 1,
                            I22 = i22Modifier.Found ? i22Modifier.FirstValue : 1,
                            I33 = i33Modifier.Found ? i33Modifier.FirstValue : 1,
                            Mass = massModifier.Found ? massModifier.FirstValue : 1,
                            Torsion = torsionModifier.Found ? torsionModifier.FirstValue : 1,
                            Weight = weightModifier.Found ? weightModifier.FirstValue : 1
                        };
                    Building.FrameSections.Add(sec);
                }
            }
        }

        /// <summary>
        /// Fills auto-select lists from AUTO SELECT SECTION LISTS, finding or creating each list by
        /// name. Each line sets either the list's starting section or its member sections, and both
        /// are resolved from Building.FrameSections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillAutoSelectSectionList()
        {
            var autoSelect = _e2k.Blocks.Find(_ => _.Name == "AUTO SELECT SECTION LISTS");
            if (autoSelect == null)
                return;
            for (var i = 0; i < autoSelect.Body.Count; i++)
            {
                var autoSelectString = autoSelect.Body[i];
                var name = Ops.GetE2kValue<string>(autoSelectString, "AUTOSECTION", 1);
                if (!name.Found)
                    continue;
                var startSection = Ops.GetE2kValue<string>(autoSelectString, "STARTSECTION", 1);

                var list = Building.FrameAutoSelectLists.Find(_ => _.Name == name.FirstValue);
                if (list == null)
                {
                    list = new FrameAutoSelectList();
                    list.Name = name.FirstValue;
                    Building.FrameAutoSelectLists.Add(list);
                }
                // When STARTSECTION is present, only the starting section is set and no members
                // are read from that line.
                if (startSection.Found)
                    list.StartingSection = Building.FrameSections.Find(_ => _.Name == startSection.FirstValue);
                else
                {
                    // Otherwise the number of quoted names on the line is the count of double
                    // quotes halved, and that many AUTOSECTION values are read. Example: a line
                    // quoting the list name and two sections has six quotes, so three values are
                    // read. Integer division drops an odd extra quote.
                    var count = autoSelectString.Count(_ => _ == '\"');
                    var count2 = count / 2;
                    var values = Ops.GetE2kValue<string>(autoSelectString, "AUTOSECTION", count2);
                    // The loop starts at 1 because the first value is the list's own name. Names
                    // that are missing from Building.FrameSections are dropped without notice.
                    for (var j = 1; j < values.Values.Count; j++)
                    {
                        var sectionName = values.Values[j];
                        var section = Building.FrameSections.Find(_ => _.Name == sectionName);
                        if (section != null) list.Sections.Add(section);
                    }
                }
            }
        }

        #endregion
    }
}
