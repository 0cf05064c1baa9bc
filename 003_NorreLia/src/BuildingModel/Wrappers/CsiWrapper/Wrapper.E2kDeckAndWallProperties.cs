/*
 * Reads the deck and wall area-section blocks of the parsed e2k model in _e2k and turns each
 * property line into section objects in Building.AreaSections, plus auto-select lists in
 * Building.AreaAutoSelectLists. Each line is read keyword by keyword through Ops.GetE2kValue,
 * whose results carry a Found flag and a FirstValue, and a section field is written only when its
 * keyword was found. Sections are matched by name, so a name seen again updates the existing
 * object instead of adding a second one. Materials are resolved by name from Building.Materials,
 * so that collection needs to be filled before these methods run. The wall method makes two passes
 * over its block: first the sections, then the lists that refer to them.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using BuildingModel.Material;
using BuildingModel.Section;
using BuildingModel.Structure;
using Rebar = BuildingModel.Material.Rebar;
// ReSharper disable StringLiteralTypo

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {

        /// <summary>
        /// Adds or updates a FilledDeck, UnfilledDeck or SolidSlabDeck for each named line of the
        /// deck block. The JIT does not inline this method, so it keeps its own frame in stack
        /// traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillDeckProperties()
        {
            // Get deck sections from e2k file
            var shellPropSection = _e2k.Blocks.Find(s => s.Header == "PROP AREA SECTION - DECK");
            // With no deck block in the file, nothing is added or changed.
            if (shellPropSection == null) return;

            // Lines are handled in file order, so when a name appears twice, the found values of
            // the later line win.
            for (var i = 0; i < shellPropSection.Body.Count; i++)
            {
                var sectionLine = shellPropSection.Body[i];
                var name = Ops.GetE2kValue<string>(sectionLine, "SHELLPROP");
                // A line without a SHELLPROP name cannot be matched to a section and is skipped.
                if (!name.Found)
                    continue;
                // Every keyword is read up front, and the branch below decides which of them apply
                // to the chosen deck kind.
                var propType = Ops.GetE2kValue<string>(sectionLine, "PROPTYPE");
                var deckType = Ops.GetE2kValue<string>(sectionLine, "DECKTYPE");
                var matName = Ops.GetE2kValue<string>(sectionLine, "CONCMATERIAL");
                var deckMatName = Ops.GetE2kValue<string>(sectionLine, "DECKMATERIAL");
                var SlabDepth = Ops.GetE2kValue<double>(sectionLine, "DECKSLABDEPTH");
                var RibDepth = Ops.GetE2kValue<double>(sectionLine, "DECKRIBDEPTH");
                var RibWidthTop = Ops.GetE2kValue<double>(sectionLine, "DECKRIBWIDTHTOP");
                var RibWidthBottom = Ops.GetE2kValue<double>(sectionLine, "DECKRIBWIDTHBOTTOM");
                var RibSpacing = Ops.GetE2kValue<double>(sectionLine, "DECKRIBSPACING");
                var ShearThickness = Ops.GetE2kValue<double>(sectionLine, "DECKSHEARTHICKNESS");
                var DeckUnitWeight = Ops.GetE2kValue<double>(sectionLine, "DECKUNITWEIGHT");
                var DeckStudDiameter = Ops.GetE2kValue<double>(sectionLine, "SHEARSTUDDIAM");
                var DeckStudHeight = Ops.GetE2kValue<double>(sectionLine, "SHEARSTUDHEIGHT");
                var DeckStudTensileStrength = Ops.GetE2kValue<double>(sectionLine, "SHEARSTUDFU");
                var F11Mod = Ops.GetE2kValue<double>(sectionLine, "F11MOD");
                var F12Mod = Ops.GetE2kValue<double>(sectionLine, "F12MOD");
                var F22Mod = Ops.GetE2kValue<double>(sectionLine, "F22MOD");
                var M11Mod = Ops.GetE2kValue<double>(sectionLine, "M11MOD");
                var M12Mod = Ops.GetE2kValue<double>(sectionLine, "M12MOD");
                var M22Mod = Ops.GetE2kValue<double>(sectionLine, "M22MOD");
                var V13Mod = Ops.GetE2kValue<double>(sectionLine, "V13MOD");
                var V23Mod = Ops.GetE2kValue<double>(sectionLine, "V23MOD");
                var MMod = Ops.GetE2kValue<double>(sectionLine, "MMOD");
                var WMod = Ops.GetE2kValue<double>(sectionLine, "WMOD");



                var sectionType = EnumMapper.MapAreaSectionType(propType.FirstValue);
                // Each branch below runs in one of two cases: a section of this name already
                // exists and is of that branch's class, or none exists and DECKTYPE maps to that
                // kind. For example, a new name D1 with a filled DECKTYPE becomes a FilledDeck. A
                // later D1 line whose DECKTYPE says unfilled still lands in the filled branch and
                // updates it. A D1 that already names a wall section matches no branch and is
                // ignored.
                var deckSectionType = EnumMapper.MapDeckSectionType(deckType.FirstValue);

                // Add filled deck section
                if ((Building.AreaSections.Find(s => s.Name == name.FirstValue) != null || deckSectionType == eDeckSectionType.Filled) && (Building.AreaSections.Find(s => s.Name == name.FirstValue) == null || Building.AreaSections.Find(s => s.Name == name.FirstValue) is FilledDeck))
                {
                    FilledDeck deckSection;
                    // A new name gets its FilledDeck added at once, so later lines with the same
                    // name take the else path and update it.
                    if (Building.AreaSections.Find(s => s.Name == name.FirstValue) == null)
                    {
                        deckSection = new FilledDeck
                        {
                            Name = name.FirstValue
                        };
                        Building.AreaSections.Add(deckSection);
                    }
                    else
                    {
                        // The branch condition only lets an existing FilledDeck reach this point,
                        // so the cast holds.
                        deckSection = (FilledDeck)Building.AreaSections.Find(s => s.Name == name.FirstValue);
                    }
                    // Each field is written only when its keyword was found, so a repeated line
                    // overrides some values without clearing the rest.
                    if (ShearThickness.Found)
                        deckSection.ShearThickness = ShearThickness.FirstValue;
                    if (DeckStudHeight.Found)
                        deckSection.DeckStudHeight_hs = DeckStudHeight.FirstValue;
                    if (DeckStudTensileStrength.Found)
                        deckSection.DeckStudTensileStrength = DeckStudTensileStrength.FirstValue;
                    if (DeckUnitWeight.Found)
                        deckSection.DeckUnitWeightPerArea = DeckUnitWeight.FirstValue;
                    if (RibSpacing.Found)
                        deckSection.RibSpacing_sr = RibSpacing.FirstValue;
                    if (RibWidthTop.Found)
                        deckSection.RibWidthTop = RibWidthTop.FirstValue;
                    if (RibWidthBottom.Found)
                        deckSection.RibWidthBottom = RibWidthBottom.FirstValue;
                    // Filled decks keep the slab depth in SlabDepth_tc, while the unfilled branch
                    // writes SlabDepth.
                    if (SlabDepth.Found)
                        deckSection.SlabDepth_tc = SlabDepth.FirstValue;

                    if (matName.Found)
                    {
                        // A material that is not Concrete gives null through the as cast.
                        deckSection.SlabMaterial = Building.Materials.Find(m => m.Name == matName.FirstValue) as Concrete;
                        // For an Etabs9 source, the rebar materials named by LongeLeg_M1 and
                        // LongeLeg_M2 are attached too, but only when a concrete material name is
                        // present.
                        if (Source == eSource.Etabs9)
                        {
                            deckSection.LongitudinalRebarMaterial = Building.Materials.Find(m => m.Name == LongeLeg_M1) as Rebar;
                            deckSection.ConfinementRebarMaterial = Building.Materials.Find(m => m.Name == LongeLeg_M2) as Rebar;
                        }
                    }

                    if (DeckStudDiameter.Found)
                        deckSection.DeckStudDiameter = DeckStudDiameter.FirstValue;
                    if (RibDepth.Found)
                        deckSection.RibDepth = RibDepth.FirstValue;

                    // The modifiers are rebuilt whole on each line, so absent keys fall back to
                    // 1.0 instead of keeping earlier values. A line with only M11MOD 0.25 gives
                    // M11 = 0.25 and sets the other nine factors to 1.0.
                    deckSection.PropertyModifiers = new sAreaPropertyModifiers()
                    {
                        F11 = F11Mod.Found ? F11Mod.FirstValue : 1.0,
                        F12 = F12Mod.Found ? F12Mod.FirstValue : 1.0,
                        F22 = F22Mod.Found ? F22Mod.FirstValue : 1.0,
                        M11 = M11Mod.Found ? M11Mod.FirstValue : 1.0,
                        M12 = M12Mod.Found ? M12Mod.FirstValue : 1.0,
                        M22 = M22Mod.Found ? M22Mod.FirstValue : 1.0,
                        Mass = MMod.Found ? MMod.FirstValue : 1.0,
                        Weight = WMod.Found ? WMod.FirstValue : 1.0,
                        V13 = V13Mod.Found ? V13Mod.FirstValue : 1.0,
                        V23 = V23Mod.Found ? V23Mod.FirstValue : 1.0,
                    };
                }
                // Add unfilled deck section
                else if ((Building.AreaSections.Find(s => s.Name == name.FirstValue) != null || deckSectionType == eDeckSectionType.Unfilled) && (Building.AreaSections.Find(s => s.Name == name.FirstValue) == null || Building.AreaSections.Find(s => s.Name == name.FirstValue) is UnfilledDeck))
                {
                    UnfilledDeck deckSection;
                    if (Building.AreaSections.Find(s => s.Name == name.FirstValue) == null)
                    {
                        deckSection = new UnfilledDeck
                        {
                            Name = name.FirstValue
                        };
                        // Added at once so that a repeated name updates this object later.
                        Building.AreaSections.Add(deckSection);
                    }
                    else
                    {
                        // The branch condition only lets an existing UnfilledDeck through, so this
                        // cast holds.
                        deckSection = (UnfilledDeck)Building.AreaSections.Find(s => s.Name == name.FirstValue);
                    }
                    // Unfilled decks take no stud values and no concrete material; their material
                    // is the steel deck material instead.
                    if (ShearThickness.Found)
                        deckSection.ShearThickness = ShearThickness.FirstValue;

                    // DECKMATERIAL is read here, not CONCMATERIAL, and a material that is not
                    // Steel sets null.
                    if (deckMatName.Found)
                        deckSection.DeckMaterial = Building.Materials.Find(m => m.Name == deckMatName.FirstValue) as Steel;

                    if (DeckUnitWeight.Found)
                        deckSection.DeckUnitWeightPerArea = DeckUnitWeight.FirstValue;
                    if (RibSpacing.Found)
                        deckSection.RibSpacing_sr = RibSpacing.FirstValue;
                    if (RibWidthTop.Found)
                        deckSection.RibWidthTop = RibWidthTop.FirstValue;
                    if (RibWidthBottom.Found)
                        deckSection.RibWidthBottom = RibWidthBottom.FirstValue;
                    if (SlabDepth.Found)
                        deckSection.SlabDepth = SlabDepth.FirstValue;

                    if (RibDepth.Found)
                        deckSection.RibDepth = RibDepth.FirstValue;

                    // The same reset-to-1.0 rule for modifiers applies as in the filled branch.
                    deckSection.PropertyModifiers = new sAreaPropertyModifiers()
                    {
                        F11 = F11Mod.Found ? F11Mod.FirstValue : 1.0,
                        F12 = F12Mod.Found ? F12Mod.FirstValue : 1.0,
                        F22 = F22Mod.Found ? F22Mod.FirstValue : 1.0,
                        M11 = M11Mod.Found ? M11Mod.FirstValue : 1.0,
                        M12 = M12Mod.Found ? M12Mod.FirstValue : 1.0,
                        M22 = M22Mod.Found ? M22Mod.FirstValue : 1.0,
                        Mass = MMod.Found ? MMod.FirstValue : 1.0,
                        Weight = WMod.Found ? WMod.FirstValue : 1.0,
                        V13 = V13Mod.Found ? V13Mod.FirstValue : 1.0,
                        V23 = V23Mod.Found ? V23Mod.FirstValue : 1.0,
                    };
                }
                // Add solid slab deck section
                else if ((Building.AreaSections.Find(s => s.Name == name.FirstValue) != null || deckSectionType == eDeckSectionType.SolidSlab) && (Building.AreaSections.Find(s => s.Name == name.FirstValue) == null || Building.AreaSections.Find(s => s.Name == name.FirstValue) is SolidSlabDeck))
                {
                    SolidSlabDeck deckSection;
                    if (Building.AreaSections.Find(s => s.Name == name.FirstValue) == null)
                    {
                        deckSection = new SolidSlabDeck
                        {
                            Name = name.FirstValue
                        };
                        Building.AreaSections.Add(deckSection);
                    }
                    else
                    {
                        // Only an existing SolidSlabDeck reaches this point, so the cast holds.
                        deckSection = (SolidSlabDeck)Building.AreaSections.Find(s => s.Name == name.FirstValue);
                    }

                    // A solid slab reads no rib dimensions, shear thickness or deck unit weight.
                    // It takes only slab depth, stud values, concrete and modifiers.
                    if (DeckStudHeight.Found)
                        deckSection.DeckStudHeight_hs = DeckStudHeight.FirstValue;
                    if (DeckStudTensileStrength.Found)
                        deckSection.DeckStudTensileStrength = DeckStudTensileStrength.FirstValue;
                    if (SlabDepth.Found)
                        deckSection.SlabDepth_tc = SlabDepth.FirstValue;

                    if (matName.Found)
                    {
                        deckSection.SlabMaterial = Building.Materials.Find(m => m.Name == matName.FirstValue) as Concrete;
                        if (Source == eSource.Etabs9)
                        {
                            deckSection.LongitudinalRebarMaterial = Building.Materials.Find(m => m.Name == LongeLeg_M1) as Rebar;
                            deckSection.ConfinementRebarMaterial = Building.Materials.Find(m => m.Name == LongeLeg_M2) as Rebar;
                        }
                    }

                    if (DeckStudDiameter.Found)
                        deckSection.DeckStudDiameter = DeckStudDiameter.FirstValue;

                    // The modifiers are replaced whole, and absent keys become 1.0.
                    deckSection.PropertyModifiers = new sAreaPropertyModifiers()
                    {
                        F11 = F11Mod.Found ? F11Mod.FirstValue : 1.0,
                        F12 = F12Mod.Found ? F12Mod.FirstValue : 1.0,
                        F22 = F22Mod.Found ? F22Mod.FirstValue : 1.0,
                        M11 = M11Mod.Found ? M11Mod.FirstValue : 1.0,
                        M12 = M12Mod.Found ? M12Mod.FirstValue : 1.0,
                        M22 = M22Mod.Found ? M22Mod.FirstValue : 1.0,
                        Mass = MMod.Found ? MMod.FirstValue : 1.0,
                        Weight = WMod.Found ? WMod.FirstValue : 1.0,
                        V13 = V13Mod.Found ? V13Mod.FirstValue : 1.0,
                        V23 = V23Mod.Found ? V23Mod.FirstValue : 1.0,
                    };
                }
            }
        }

        /// <summary>
        /// Builds WallSlabSection objects from the wall block, then in a second pass builds the
        /// auto-select lists named in the same block. The JIT does not inline this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillWallProperties()
        {
            // Get wall sections from e2k file
            var shellPropSection = _e2k.Blocks.Find(s => s.Header == "PROP AREA SECTION - WALL");
            // With no wall block there are no wall sections and no lists.
            if (shellPropSection == null) return;
            for (var i = 0; i < shellPropSection.Body.Count; i++)
            {
                var sectionLine = shellPropSection.Body[i];
                var name = Ops.GetE2kValue<string>(sectionLine, "SHELLPROP");
                if (!name.Found)
                    continue;

                var propType = Ops.GetE2kValue<string>(sectionLine, "PROPTYPE");
                var matName = Ops.GetE2kValue<string>(sectionLine, "MATERIAL");
                var mType = Ops.GetE2kValue<string>(sectionLine, "MODELINGTYPE");
                var wallThickness = Ops.GetE2kValue<double>(sectionLine, "WALLTHICKNESS");
                var F11Mod = Ops.GetE2kValue<double>(sectionLine, "F11MOD");
                var F12Mod = Ops.GetE2kValue<double>(sectionLine, "F12MOD");
                var F22Mod = Ops.GetE2kValue<double>(sectionLine, "F22MOD");
                var M11Mod = Ops.GetE2kValue<double>(sectionLine, "M11MOD");
                var M12Mod = Ops.GetE2kValue<double>(sectionLine, "M12MOD");
                var M22Mod = Ops.GetE2kValue<double>(sectionLine, "M22MOD");
                var V13Mod = Ops.GetE2kValue<double>(sectionLine, "V13MOD");
                var V23Mod = Ops.GetE2kValue<double>(sectionLine, "V23MOD");
                var MMod = Ops.GetE2kValue<double>(sectionLine, "MMOD");
                var WMod = Ops.GetE2kValue<double>(sectionLine, "WMOD");
                var autoSelectList = Ops.GetE2kValue<bool>(sectionLine, "AUTOSELECTLIST");
                var autoSelectStartingSection = Ops.GetE2kValue<string>(sectionLine, "AUTOSELECTWALLSTARTPROP");
                var autoSelectWallSections = Ops.GetE2kValue<string>(sectionLine, "AUTOSELECTWALLSECTION");

                // A line that carries a section list, or an AUTOSELECTLIST flag of true, describes
                // an auto-select list rather than a wall, so it is left to the second loop. &&
                // binds before ||, so a false AUTOSELECTLIST alone does not skip the line.
                if (autoSelectWallSections.Found || autoSelectList.Found && autoSelectList.FirstValue)
                    continue;

                var sectionType = EnumMapper.MapAreaSectionType(propType.FirstValue);
                var modelingType = EnumMapper.MapSlabModelingType(mType.FirstValue);
                // An existing section of this name is reused, so repeated lines update one object.
                var section = Building.AreaSections.Find(s => s.Name == name.FirstValue);

                WallSlabSection wallSection;
                if (section == null)
                {
                    wallSection = new WallSlabSection
                    {
                        Name = name.FirstValue
                    };
                    // Added immediately so that later lines and the second loop can find it by
                    // name.
                    Building.AreaSections.Add(wallSection);
                }
                else
                {
                    // If the name already belongs to a section that is not a WallSlabSection, this
                    // is null and the line is skipped.
                    wallSection = section as WallSlabSection;
                    if (wallSection == null)
                        continue;
                }

                if (matName.Found)
                {
                    // Unlike the deck branches, the material is stored without a type check, so
                    // any material kind can be assigned to a wall.
                    IMaterial material = Building.Materials.Find(m => m.Name == matName.FirstValue);
                    wallSection.Material = material;
                    // For an Etabs9 source, the rebar materials named by LongeLeg_M1 and
                    // LongeLeg_M2 are attached as well, but only when MATERIAL is present.
                    if (Source == eSource.Etabs9)
                    {
                        wallSection.LongitudinalRebarMaterial = Building.Materials.Find(m => m.Name == LongeLeg_M1) as Rebar;
                        wallSection.ConfinementRebarMaterial = Building.Materials.Find(m => m.Name == LongeLeg_M2) as Rebar;
                    }
                }

                if (wallThickness.Found)
                {
                    // One WALLTHICKNESS value sets both the bending and the membrane thickness.
                    wallSection.BendingThickness = wallThickness.FirstValue;
                    wallSection.MembraneThickness = wallThickness.FirstValue;
                }

                // Every wall handled here is marked two-way, whatever the line holds.
                wallSection.OneWay = false;

                // The mapped modeling type is applied only when MODELINGTYPE was present;
                // otherwise the earlier Type stays.
                if (mType.Found)
                    wallSection.Type = modelingType;

                // The modifiers are replaced whole on each line, and a missing key gives 1.0.
                wallSection.PropertyModifiers = new sAreaPropertyModifiers()
                {
                    F11 = F11Mod.Found ? F11Mod.FirstValue : 1.0,
                    F12 = F12Mod.Found ? F12Mod.FirstValue : 1.0,
                    F22 = F22Mod.Found ? F22Mod.FirstValue : 1.0,
                    M11 = M11Mod.Found ? M11Mod.FirstValue : 1.0,
                    M12 = M12Mod.Found ? M12Mod.FirstValue : 1.0,
                    M22 = M22Mod.Found ? M22Mod.FirstValue : 1.0,
                    Mass = MMod.Found ? MMod.FirstValue : 1.0,
                    Weight = WMod.Found ? WMod.FirstValue : 1.0,
                    V13 = V13Mod.Found ? V13Mod.FirstValue : 1.0,
                    V23 = V23Mod.Found ? V23Mod.FirstValue : 1.0,
                };
            }

            // This second pass runs over the same lines. Every wall section from the first pass
            // now exists in AreaSections, so a list can name sections that appear later in the
            // block.
            for (var i = 0; i < shellPropSection.Body.Count; i++)
            {
                var sectionLine = shellPropSection.Body[i];
                var name = Ops.GetE2kValue<string>(sectionLine, "SHELLPROP");
                if (!name.Found)
                    continue;

                var autoSelectList = Ops.GetE2kValue<bool>(sectionLine, "AUTOSELECTLIST");
                var autoSelectStartingSection = Ops.GetE2kValue<string>(sectionLine, "AUTOSELECTWALLSTARTPROP");
                var autoSelectWallSections = Ops.GetE2kValue<string>(sectionLine, "AUTOSELECTWALLSECTION");

                // A list is reused by name. A new one is created when the AUTOSELECTLIST key is
                // present at all, whether its value is true or false.
                var recorderAreaSections = Building.AreaAutoSelectLists.Find(s => s.Name == name.FirstValue);
                if (recorderAreaSections == null && autoSelectList.Found)
                {
                    recorderAreaSections = new AreaAutoSelectList
                    {
                        Name = name.FirstValue
                    };
                    Building.AreaAutoSelectLists.Add(recorderAreaSections);
                }

                if (autoSelectStartingSection.Found)
                {
                    // The starting section is looked up by name among the area sections, which
                    // include the walls added by the first loop.
                    recorderAreaSections.StartingSection = Building.AreaSections
                        .Find(s => s.Name == autoSelectStartingSection.FirstValue);
                }

                if (autoSelectWallSections.Found)
                {
                    // The single-value lookup is replaced by one that asks for as many values as
                    // there are quoted strings on the line. Every pair of quote marks counts,
                    // including quoted values under other keys, so the number can exceed the
                    // listed sections. For example, a line with 8 quote marks asks for 4 values.
                    var quotesCount = sectionLine.Count(element => element == '"');
                    var countAreaSections = quotesCount / 2;
                    autoSelectWallSections = Ops.GetE2kValue<string>(sectionLine, "AUTOSELECTWALLSECTION",
                                    countAreaSections);

                    // Each listed name is looked up among the area sections, and a name with no
                    // matching section adds nothing, so the list only gets sections that were
                    // found.
                    for (var j = 0; j < autoSelectWallSections.Values.Count; j++)
                    {
                        var secName = autoSelectWallSections.Values[j];
                        var area = Building.AreaSections.Find(a => a.Name == secName);
                        if (area != null)
                            recorderAreaSections.Sections.Add(area);
                    }
                }
            }
        }
    }
}
