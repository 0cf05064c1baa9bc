/*
 * Reads named blocks of a parsed e2k text model in `_e2k` and copies their contents into
 * `Building`. The blocks are `AREASECTION` for slab, deck and wall section properties, `POINT` for
 * node coordinates, `POINTASSIGN` for pier and spandrel names and per-story node assignments, and
 * `CONNECTIVITY` for the nodes of frames and areas. Each method finds its block by name, returns
 * quietly when the block is absent, and walks the body line by line, skipping lines that lack its
 * leading keyword. The connectivity methods only act on frames and areas that `Building.Stories`
 * already holds, so those must be placed beforehand. Node labels they cannot find on the target
 * story are created there through `CloneNodeAndAddToStory`.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using BuildingModel.Material;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        /// <summary>
        /// Creates or updates one area section per `AREASECTION` line that carries `SHELLPROP`. The
        /// branch taken depends on two things. If a section of that name already exists, its
        /// runtime class chooses between slab, deck and wall. Otherwise the mapped `PROPTYPE`
        /// chooses, and a new section is added. Only keywords present on the line overwrite
        /// properties, so several lines for one name merge into the same object. `NoInlining` keeps
        /// this method as its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillWallSlabDeckProperties()
        {
            // A file without an `AREASECTION` block leaves `Building.AreaSections` untouched.
            E2kBlock block = _e2k.Blocks.Find(x => x.Name == "AREASECTION");
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                // Lines without `SHELLPROP` carry no section name and are ignored entirely.
                var name = Ops.GetE2kValue<string>(line, "SHELLPROP");
                if (!name.Found) continue;
                var type = Ops.GetE2kValue<string>(line, "PROPTYPE");
                // The extra name passed here lets `MATERIAL` or `CONCMATERIAL` supply the
                // material.
                var matName = Ops.GetE2kValue<string>(line, "MATERIAL", 1, "CONCMATERIAL");
                var deckMatName = Ops.GetE2kValue<string>(line, "DECKMATERIAL");
                var slabType = Ops.GetE2kValue<string>(line, "TYPE");
                var plateType = Ops.GetE2kValue<string>(line, "PLATETYPE");
                // Every numeric keyword is read up front, whichever branch runs. Each branch then
                // tests `Found` so that missing keywords keep earlier or default values.
                var tm = Ops.GetE2kValue<double>(line, "TM");
                var tb = Ops.GetE2kValue<double>(line, "TB");
                var slabDepth = Ops.GetE2kValue<double>(line, "SLABDEPTH");
                var ribDepth = Ops.GetE2kValue<double>(line, "RIBDEPTH");
                var ribWidth = Ops.GetE2kValue<double>(line, "RIBWIDTH");
                var ribSpacing = Ops.GetE2kValue<double>(line, "RIBSPACING");
                var weight = Ops.GetE2kValue<double>(line, "WEIGHT");
                var studDia = Ops.GetE2kValue<double>(line, "STUDDIA");
                var studHei = Ops.GetE2kValue<double>(line, "STUDHEIGHT");
                var studStrength = Ops.GetE2kValue<double>(line, "STUDSTRENGTH");
                var shearThickness = Ops.GetE2kValue<double>(line, "SHEARTHICKNESS");
                var f11Mod = Ops.GetE2kValue<double>(line, "F11MOD");
                var f12Mod = Ops.GetE2kValue<double>(line, "F12MOD");
                var f22Mod = Ops.GetE2kValue<double>(line, "F22MOD");
                var m11Mod = Ops.GetE2kValue<double>(line, "M11MOD");
                var m12Mod = Ops.GetE2kValue<double>(line, "M12MOD");
                var m22Mod = Ops.GetE2kValue<double>(line, "M22MOD");                
                var v13Mod = Ops.GetE2kValue<double>(line, "V13MOD");
                var v23Mod = Ops.GetE2kValue<double>(line, "V23MOD");                
                var massMod = Ops.GetE2kValue<double>(line, "MMOD");
                var weightMod = Ops.GetE2kValue<double>(line, "WMOD");

                // Only consulted when no section of this name exists yet. An existing section's
                // class overrides whatever `PROPTYPE` says.
                var areaSectionType = EnumMapper.MapAreaSectionType(type.FirstValue);
                // Stays `Unknown` for any `TYPE`/`PLATETYPE` pair not matched below, for example
                // `SHELL` with a missing `PLATETYPE`. In that case the modelling type already on
                // the section is left unchanged.
                var slabModelingType = eSlabModelingType.Unknown;
                if (slabType.FirstValue == "MEMBRANE")
                {
                    slabModelingType = eSlabModelingType.Membrane;
                }
                else if (slabType.FirstValue == "SHELL")
                {
                    if (plateType.FirstValue == "THIN")
                    {
                        slabModelingType = eSlabModelingType.ShellThin;
                    }
                    else if (plateType.FirstValue == "THICK")
                    {
                        slabModelingType = eSlabModelingType.ShellThick;
                    }
                }
                else if (slabType.FirstValue == "PLATE")
                {
                    if (plateType.FirstValue == "THIN")
                    {
                        slabModelingType = eSlabModelingType.PlateThin;
                    }
                    else if (plateType.FirstValue == "THICK")
                    {
                        slabModelingType = eSlabModelingType.PlateThick;
                    }
                }

                // The lookup is by exact, case-sensitive name, so a second line for `S1` finds the
                // section created by the first line and updates it.
                var areaSection = Building.AreaSections.Find(x => x.Name == name.FirstValue);
                // Worked case: a new name whose `PROPTYPE` maps to `Slab` creates a `Slab`. A
                // later line with the same name but another `PROPTYPE` still lands here, because
                // the existing object is a `Slab`.
                if ((areaSection == null && areaSectionType == eAreaSectionType.Slab) || (areaSection != null && areaSection is BuildingModel.Section.Slab))
                {
                    // For an existing section the branch condition already guarantees the `Slab`
                    // type, so this cast yields that object.
                    var slabSection = areaSection == null ? new BuildingModel.Section.Slab() : areaSection as BuildingModel.Section.Slab;
                    // Registration happens only on first sight, which keeps one entry per name in
                    // `AreaSections`.
                    if (areaSection == null)
                    {
                        slabSection.Name = name.FirstValue;
                        Building.AreaSections.Add(slabSection);
                    }                    
                    // The rebar materials below are only looked up when this line names a
                    // material. A line without `MATERIAL` leaves all three material references as
                    // they were.
                    if (matName.Found)
                    {
                        slabSection.Material = Building.Materials.Find(x => x.Name == matName.FirstValue);
                        // For `Etabs9` sources the rebar materials come from the materials named
                        // by `LongeLeg_M1` and `LongeLeg_M2`. The `as Rebar` cast gives null when
                        // that material is missing or is not a `Rebar`.
                        if (Source == eSource.Etabs9)
                        {
                            slabSection.LongitudinalRebarMaterial = Building.Materials.Find(x => x.Name == LongeLeg_M1) as Rebar;                                                    
                            slabSection.ConfinementRebarMaterial = Building.Materials.Find(x => x.Name == LongeLeg_M2) as Rebar;
                        }
                    }
                    // Prevents an unrecognised or absent `TYPE` from wiping a modelling type set
                    // by an earlier line.
                    if (slabModelingType != eSlabModelingType.Unknown)
                    {
                        slabSection.ModelingType = slabModelingType;
                    }
                    // For slabs only the membrane thickness `TM` is used. `TB` is read but applied
                    // only in the wall branch.
                    if (tm.Found)
                    {
                        slabSection.Thickness = tm.FirstValue;
                    }
                    // Modifiers are replaced as a whole set only when at least one modifier
                    // keyword appears on the line. Otherwise any earlier modifiers are kept.
                    if (f11Mod.Found || f12Mod.Found || f22Mod.Found || m11Mod.Found || m12Mod.Found || m22Mod.Found ||
                        massMod.Found || weightMod.Found || v13Mod.Found || v23Mod.Found)
                    {
                        // Each absent modifier defaults to 1. For example, a line with only
                        // `F11MOD 0.25` yields `F11` = 0.25 and every other factor = 1. Any value
                        // set earlier for the other factors is replaced by 1.
                        slabSection.PropertyModifiers = new sAreaPropertyModifiers()
                        {
                            F11 = f11Mod.Found ? f11Mod.FirstValue : 1,
                            F12 = f12Mod.Found ? f12Mod.FirstValue : 1,
                            F22 = f22Mod.Found ? f22Mod.FirstValue : 1,
                            M11 = m11Mod.Found ? m11Mod.FirstValue : 1,
                            M12 = m12Mod.Found ? m12Mod.FirstValue : 1,
                            M22 = m22Mod.Found ? m22Mod.FirstValue : 1,
                            Mass = massMod.Found ? massMod.FirstValue : 1,
                            Weight = weightMod.Found ? weightMod.FirstValue : 1,
                            V13 = v13Mod.Found ? v13Mod.FirstValue : 1,
                            V23 = v23Mod.Found ? v23Mod.FirstValue : 1
                        };
                    }
                    
                }
                else if ((areaSection == null && areaSectionType == eAreaSectionType.Deck) ||
                    (areaSection != null && (areaSection is BuildingModel.Section.FilledDeck || areaSection is BuildingModel.Section.UnfilledDeck || areaSection is BuildingModel.Section.SolidSlabDeck)))
                {
                    // The deck kind is searched in the whole block body with `SHELLPROP` and this
                    // section's name as the match, not taken from the current line alone. A deck
                    // line lacking `DECKTYPE` can therefore still be classified.
                    var deckType = Ops.GetE2kValue<string>(block.Body, new string[] { "DECKTYPE" }, new string[] { "SHELLPROP" }, name.FirstValue);
                    var deckSectionType = EnumMapper.MapDeckSectionType(deckType.FirstValue);
                    // If the mapped deck kind is none of `Filled`, `Unfilled` or `SolidSlab`,
                    // nothing is created or changed for this line.
                    if (deckSectionType == eDeckSectionType.Filled)
                    {
                        // Filled decks take their concrete from `MATERIAL`. A material that is not
                        // `Concrete` becomes null through the `as` cast.
                        var filledDeckSection = areaSection == null ? new BuildingModel.Section.FilledDeck() : areaSection as BuildingModel.Section.FilledDeck;
                        if (areaSection == null)
                        {
                            filledDeckSection.Name = name.FirstValue;
                            Building.AreaSections.Add(filledDeckSection);
                        }                        
                        if (matName.Found)
                        {
                            filledDeckSection.SlabMaterial = Building.Materials.Find(x => x.Name == matName.FirstValue) as BuildingModel.Material.Concrete;
                            if (Source == eSource.Etabs9)
                            {
                                filledDeckSection.LongitudinalRebarMaterial = Building.Materials.Find(x => x.Name == LongeLeg_M1) as Rebar;
                                filledDeckSection.ConfinementRebarMaterial = Building.Materials.Find(x => x.Name == LongeLeg_M2) as Rebar;
                            }
                        }
                        if (slabDepth.Found)
                        {
                            filledDeckSection.SlabDepth_tc = slabDepth.FirstValue;
                        }
                        if (ribDepth.Found)
                        {
                            filledDeckSection.RibDepth = ribDepth.FirstValue;
                        }
                        if (ribWidth.Found)
                        {
                            // E2k gives a single `RIBWIDTH`, so top and bottom rib widths are set
                            // equal. For example, 0.15 gives both 0.15.
                            filledDeckSection.RibWidthTop = filledDeckSection.RibWidthBottom = ribWidth.FirstValue;
                        }
                        if (ribSpacing.Found)
                        {
                            filledDeckSection.RibSpacing_sr = ribSpacing.FirstValue;
                        }
                        if (weight.Found)
                        {
                            filledDeckSection.DeckUnitWeightPerArea = weight.FirstValue;
                        }
                        if (studDia.Found)
                        {
                            filledDeckSection.DeckStudDiameter = studDia.FirstValue;
                        }
                        if (studHei.Found)
                        {
                            filledDeckSection.DeckStudHeight_hs = studHei.FirstValue;
                        }
                        if (studStrength.Found)
                        {
                            filledDeckSection.DeckStudTensileStrength = studStrength.FirstValue;
                        }
                        if (f11Mod.Found || f12Mod.Found || f22Mod.Found || m11Mod.Found || m12Mod.Found || m22Mod.Found ||
                        massMod.Found || weightMod.Found || v13Mod.Found || v23Mod.Found)
                        {
                            filledDeckSection.PropertyModifiers = new sAreaPropertyModifiers()
                            {
                                F11 = f11Mod.Found ? f11Mod.FirstValue : 1,
                                F12 = f12Mod.Found ? f12Mod.FirstValue : 1,
                                F22 = f22Mod.Found ? f22Mod.FirstValue : 1,
                                M11 = m11Mod.Found ? m11Mod.FirstValue : 1,
                                M12 = m12Mod.Found ? m12Mod.FirstValue : 1,
                                M22 = m22Mod.Found ? m22Mod.FirstValue : 1,
                                Mass = massMod.Found ? massMod.FirstValue : 1,
                                Weight = weightMod.Found ? weightMod.FirstValue : 1,
                                V13 = v13Mod.Found ? v13Mod.FirstValue : 1,
                                V23 = v23Mod.Found ? v23Mod.FirstValue : 1
                            };
                        }
                    }
                    else if (deckSectionType == eDeckSectionType.Unfilled)
                    {
                        // Unfilled decks carry no concrete or studs. They use the steel deck
                        // material, the shear thickness and the rib geometry instead.
                        var unfilledDeckSection = areaSection == null ? new BuildingModel.Section.UnfilledDeck() : areaSection as BuildingModel.Section.UnfilledDeck;
                        if (areaSection == null)
                        {
                            unfilledDeckSection.Name = name.FirstValue;
                            Building.AreaSections.Add(unfilledDeckSection);
                        }                        
                        // This branch reads `DECKMATERIAL` instead of `MATERIAL`. The `as Steel`
                        // cast gives null for a non-steel material.
                        if (deckMatName.Found)
                        {
                            unfilledDeckSection.DeckMaterial = Building.Materials.Find(x => x.Name == deckMatName.FirstValue) as BuildingModel.Material.Steel;
                        }
                        if (shearThickness.Found)
                        {
                            unfilledDeckSection.ShearThickness = shearThickness.FirstValue;
                        }
                        if (ribDepth.Found)
                        {
                            unfilledDeckSection.RibDepth = ribDepth.FirstValue;
                        }
                        if (ribWidth.Found)
                        {
                            unfilledDeckSection.RibWidthBottom = unfilledDeckSection.RibWidthTop = ribWidth.FirstValue;
                        }
                        if (ribSpacing.Found)
                        {
                            unfilledDeckSection.RibSpacing_sr = ribSpacing.FirstValue;
                        }
                        if (weight.Found)
                        {
                            unfilledDeckSection.DeckUnitWeightPerArea = weight.FirstValue;
                        }
                        if (f11Mod.Found || f12Mod.Found || f22Mod.Found || m11Mod.Found || m12Mod.Found || m22Mod.Found ||
                        massMod.Found || weightMod.Found || v13Mod.Found || v23Mod.Found)
                        {
                            unfilledDeckSection.PropertyModifiers = new sAreaPropertyModifiers()
                            {
                                F11 = f11Mod.Found ? f11Mod.FirstValue : 1,
                                F12 = f12Mod.Found ? f12Mod.FirstValue : 1,
                                F22 = f22Mod.Found ? f22Mod.FirstValue : 1,
                                M11 = m11Mod.Found ? m11Mod.FirstValue : 1,
                                M12 = m12Mod.Found ? m12Mod.FirstValue : 1,
                                M22 = m22Mod.Found ? m22Mod.FirstValue : 1,
                                Mass = massMod.Found ? massMod.FirstValue : 1,
                                Weight = weightMod.Found ? weightMod.FirstValue : 1,
                                V13 = v13Mod.Found ? v13Mod.FirstValue : 1,
                                V23 = v23Mod.Found ? v23Mod.FirstValue : 1
                            };
                        }
                    }
                    else if (deckSectionType == eDeckSectionType.SolidSlab)
                    {
                        // Solid slab decks take the concrete and stud keywords but no rib geometry
                        // or deck weight.
                        var solidSlabDeckSection = areaSection == null ? new BuildingModel.Section.SolidSlabDeck() : areaSection as BuildingModel.Section.SolidSlabDeck;
                        if (areaSection == null)
                        {
                            solidSlabDeckSection.Name = name.FirstValue;
                            Building.AreaSections.Add(solidSlabDeckSection);
                        }                        
                        if (matName.Found)
                        {
                            solidSlabDeckSection.SlabMaterial = Building.Materials.Find(x => x.Name == matName.FirstValue) as BuildingModel.Material.Concrete;
                            if (Source == eSource.Etabs9)
                            {
                                solidSlabDeckSection.LongitudinalRebarMaterial = Building.Materials.Find(x => x.Name == LongeLeg_M1) as Rebar;
                                solidSlabDeckSection.ConfinementRebarMaterial = Building.Materials.Find(x => x.Name == LongeLeg_M2) as Rebar;
                            }
                        }
                        if (slabDepth.Found)
                        {
                            solidSlabDeckSection.SlabDepth_tc = slabDepth.FirstValue;
                        }
                        if (studDia.Found)
                        {
                            solidSlabDeckSection.DeckStudDiameter = studDia.FirstValue;
                        }
                        if (studHei.Found)
                        {
                            solidSlabDeckSection.DeckStudHeight_hs = studHei.FirstValue;
                        }
                        if (studStrength.Found)
                        {
                            solidSlabDeckSection.DeckStudTensileStrength = studStrength.FirstValue;
                        }
                        if (f11Mod.Found || f12Mod.Found || f22Mod.Found || m11Mod.Found || m12Mod.Found || m22Mod.Found ||
                        massMod.Found || weightMod.Found || v13Mod.Found || v23Mod.Found)
                        {
                            solidSlabDeckSection.PropertyModifiers = new sAreaPropertyModifiers()
                            {
                                F11 = f11Mod.Found ? f11Mod.FirstValue : 1,
                                F12 = f12Mod.Found ? f12Mod.FirstValue : 1,
                                F22 = f22Mod.Found ? f22Mod.FirstValue : 1,
                                M11 = m11Mod.Found ? m11Mod.FirstValue : 1,
                                M12 = m12Mod.Found ? m12Mod.FirstValue : 1,
                                M22 = m22Mod.Found ? m22Mod.FirstValue : 1,
                                Mass = massMod.Found ? massMod.FirstValue : 1,
                                Weight = weightMod.Found ? weightMod.FirstValue : 1,
                                V13 = v13Mod.Found ? v13Mod.FirstValue : 1,
                                V23 = v23Mod.Found ? v23Mod.FirstValue : 1
                            };
                        }
                    }
                }
                else if ((areaSection == null && areaSectionType == eAreaSectionType.Wall) || (areaSection != null && areaSection is BuildingModel.Section.WallSlabSection))
                {
                    // Wall sections store both thicknesses separately, unlike the slab branch.
                    var wallSlabSection = areaSection == null ? new BuildingModel.Section.WallSlabSection() : areaSection as BuildingModel.Section.WallSlabSection;
                    if (areaSection == null)
                    {
                        wallSlabSection.Name = name.FirstValue;
                        Building.AreaSections.Add(wallSlabSection);
                    }                    
                    if (matName.Found)
                    {
                        var material = Building.Materials.Find(x => x.Name == matName.FirstValue);
                        wallSlabSection.Material = material;
                        if (Source == eSource.Etabs9)
                        {
                            wallSlabSection.LongitudinalRebarMaterial = Building.Materials.Find(x => x.Name == LongeLeg_M1) as Rebar;                            
                            wallSlabSection.ConfinementRebarMaterial = Building.Materials.Find(x => x.Name == LongeLeg_M2) as Rebar;
                        }

                    }
                    // `TB` is the bending thickness and `TM` the membrane thickness. Either one
                    // can be present without the other.
                    if (tb.Found)
                    {
                        wallSlabSection.BendingThickness = tb.FirstValue;
                    }
                    if (tm.Found)
                    {
                        wallSlabSection.MembraneThickness = tm.FirstValue;
                    }
                    // Every wall section processed here, new or existing, ends up with `OneWay`
                    // false regardless of the line's content.
                    wallSlabSection.OneWay = false;
                    // The modelling type is stored in `Type` on walls rather than in
                    // `ModelingType`. It is kept unchanged when the line's type pair is
                    // unrecognised.
                    if (slabModelingType != eSlabModelingType.Unknown)
                    {
                        wallSlabSection.Type = slabModelingType;
                    }
                    if (f11Mod.Found || f12Mod.Found || f22Mod.Found || m11Mod.Found || m12Mod.Found || m22Mod.Found ||
                        massMod.Found || weightMod.Found || v13Mod.Found || v23Mod.Found)
                    {
                        wallSlabSection.PropertyModifiers = new sAreaPropertyModifiers()
                        {
                            F11 = f11Mod.Found ? f11Mod.FirstValue : 1,
                            F12 = f12Mod.Found ? f12Mod.FirstValue : 1,
                            F22 = f22Mod.Found ? f22Mod.FirstValue : 1,
                            M11 = m11Mod.Found ? m11Mod.FirstValue : 1,
                            M12 = m12Mod.Found ? m12Mod.FirstValue : 1,
                            M22 = m22Mod.Found ? m22Mod.FirstValue : 1,
                            Mass = massMod.Found ? massMod.FirstValue : 1,
                            Weight = weightMod.Found ? weightMod.FirstValue : 1,
                            V13 = v13Mod.Found ? v13Mod.FirstValue : 1,
                            V23 = v23Mod.Found ? v23Mod.FirstValue : 1
                        };
                    }                        
                }
            }
        }

        /// <summary>
        /// Collects pier and spandrel names from `POINTASSIGN` lines. A line naming both
        /// contributes only its pier, because the spandrel is checked in the `else` branch. Names
        /// are added once per occurrence, with no check against names already present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillPierSpandrelNames()
        {
            E2kBlock block = _e2k.Blocks.Find(x => x.Name == "POINTASSIGN");
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                var pier = Ops.GetE2kValue<string>(line, "PIERNAME");
                var spandrel = Ops.GetE2kValue<string>(line, "SPANDRELNAME");
                if (pier.Found)
                {
                    Building.PierNames.Add(pier.FirstValue);
                }
                else if (spandrel.Found)
                {
                    Building.SpandrelNames.Add(spandrel.FirstValue);
                }
            }
        }

        /// <summary>
        /// Builds building-level nodes from `POINT` lines holding a label, X, Y and an optional
        /// fourth value. Z is always left at 0, and the fourth value is stored as `DzBelow`. For
        /// example, label `12` with 3.5, 7 becomes X = 3.5, Y = 7, Z = 0, `DzBelow` = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillPointCoordinates()
        {
            E2kBlock block = _e2k.Blocks.Find(x => x.Name == "POINT");
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                // At most four values are taken after `POINT`: the label, X, Y and the optional
                // below-offset.
                var point = Ops.GetE2kValue<string>(line, "POINT", 4);
                // Lines with fewer than label, X and Y are skipped rather than creating a partial
                // node.
                if (!point.Found || point.Values.Count < 3) continue;
                string label = Convert.ToString(point.Values[0]);
                // Parsing with the invariant culture treats `.` as the decimal separator on any
                // machine locale. A non-numeric value throws `FormatException` instead of being
                // skipped.
                double locX = Convert.ToDouble(point.Values[1], CultureInfo.InvariantCulture);
                double locY = Convert.ToDouble(point.Values[2], CultureInfo.InvariantCulture);
                double locZ = 0;
                double dzBelow = 0;
                // `DzBelow` is read only when exactly four values are present and otherwise stays
                // 0.
                if (point.Values.Count == 4)
                {
                    dzBelow = Convert.ToDouble(point.Values[3], CultureInfo.InvariantCulture);
                }
                BuildingModel.Structure.Node node = new BuildingModel.Structure.Node();
                node.Label = label;
                node.LocX = locX;
                node.LocY = locY;
                node.LocZ = locZ;
                node.DzBelow = dzBelow;
                // Each line appends a new node object. Repeated labels produce separate entries in
                // `Building.Nodes`.
                Building.Nodes.Add(node);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillLineConnectivities()
        {
            E2kBlock block = _e2k.Blocks.Find(x => x.Name == "CONNECTIVITY");
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                var label = Ops.GetE2kValue<string>(line, "LINE");
                if (!label.Found) continue;
                var connectVal = Ops.GetE2kValue<string>(line.Substring(label.CharacterIndex), "COLUMN", 3, "BEAM", "LINE", "BRACE");
                if (!connectVal.Found) continue;
                // Both end labels are required. A line with only one value leaves every frame
                // unchanged.
                if (connectVal.Values.Count >= 2)
                {
                    foreach (var story in Building.Stories)
                    {
                        var frame = story.FindFrameByLabel(label.FirstValue) ;
                        if (frame != null)
                        {
                            BuildingModel.Structure.Node nodeI = null;
                            BuildingModel.Structure.Node nodeJ = null;
                            if(connectVal.Values.Count == 3)
                            {
                                int toStory = 0;
                                int.TryParse(connectVal.Values[2], out toStory);
                                if(toStory > 0)
                                {
                                    var lowerStory = Building.LowerStory(story, toStory);
                                    nodeI = lowerStory.Nodes.Find(x => x.Label == connectVal.Values[0]);
                                    if (nodeI == null) nodeI = CloneNodeAndAddToStory(lowerStory, connectVal.Values[0]);
                                }
                                else
                                {
                                    nodeI = story.Nodes.Find(x => x.Label == connectVal.Values[0]);
                                    if (nodeI == null) nodeI = CloneNodeAndAddToStory(story, connectVal.Values[0]);
                                }
                            }                            
                            else
                            {
                                nodeI = Building.FindNodeFromStoryToBase(story, connectVal.Values[0]);
                                if (nodeI == null) nodeI = CloneNodeAndAddToStory(story, connectVal.Values[0]);
                            }
                            // Node J is always taken from the frame's own story, and is cloned
                            // there when missing.
                            nodeJ = story.Nodes.Find(x => x.Label == connectVal.Values[1]);
                            if (nodeJ == null) nodeJ = CloneNodeAndAddToStory(story, connectVal.Values[1]);
                            frame.NodeI = nodeI;
                            frame.NodeJ = nodeJ;
                        }
                    }                       
                }                
            }
        }


        /// <summary>
        /// Attaches nodes to floors, walls, openings and ramps named on `AREA` connectivity lines.
        /// The first value after `PANEL`, `FLOOR` or `AREA` is the node count N. The next N values
        /// are node labels, and up to N further values are per-node story offsets. Nodes are
        /// appended to the area's list, never cleared first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillAreaConnectivities()
        {
            E2kBlock block = _e2k.Blocks.Find(x => x.Name == "CONNECTIVITY");
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                var label = Ops.GetE2kValue<string>(line, "AREA");
                if (!label.Found) continue;
                // Reads only the count N as an integer, which then sizes the string lookup below.
                var connectVal = Ops.GetE2kValue<int>(line.Substring(label.CharacterIndex), "PANEL", 1, "FLOOR", "AREA");
                if (!connectVal.Found) continue;
                // Asks for up to 2N+1 values: the count at index 0, N labels at 1..N, and offsets
                // at N+1..2N. For example, with N = 3 the values `3 A B C 0 1 0` give labels A, B,
                // C and place B one story lower.
                var connectStr = Ops.GetE2kValue<string>(line.Substring(label.CharacterIndex), "PANEL", 2 * connectVal.FirstValue + 1, "FLOOR", "AREA");
                // At least the count and all N labels must be present. Offsets are optional and
                // may cover only some of the nodes.
                if (connectStr.Found && connectStr.Values.Count >= connectVal.FirstValue + 1)
                {
                    foreach (var story in Building.Stories)
                    {
                        var area = story.FindAreaByLabel(label.FirstValue);
                        if (area != null)
                        {
                            // Labels start at index 1 because index 0 holds the count.
                            for (int j = 1; j <= connectVal.FirstValue; j++)
                            {
                                string nodeLabel = connectStr.Values[j];
                                BuildingModel.Structure.Node node;
                                // An offset for node j sits at index j+N. When the line ends
                                // before that index, the node is taken from the area's own story.
                                if (connectStr.Values.Count >= j + connectVal.FirstValue + 1)
                                {
                                    int toStory = 0;
                                    // A non-numeric offset parses to 0 and keeps the node on the
                                    // current story.
                                    int.TryParse(connectStr.Values[j + connectVal.FirstValue], out toStory);
                                    if (toStory > 0)
                                    {
                                        var lowerStory = Building.LowerStory(story, toStory);
                                        node = lowerStory.Nodes.Find(x => x.Label == nodeLabel);
                                        // A label missing from the target story is cloned into it,
                                        // so every listed node is added.
                                        if (node == null) node = CloneNodeAndAddToStory(lowerStory, nodeLabel);
                                    }
                                    else
                                    {
                                        node = story.Nodes.Find(x => x.Label == nodeLabel);
                                        if (node == null) node = CloneNodeAndAddToStory(story, nodeLabel);
                                    }
                                }
                                else
                                {
                                    node = story.Nodes.Find(x => x.Label == nodeLabel);
                                    if (node == null) node = CloneNodeAndAddToStory(story, nodeLabel);
                                }
                                // Only these four area kinds receive nodes. A found area of any
                                // other class gets none, although the label lookup succeeded.
                                if(area is BuildingModel.Structure.Floor)
                                {
                                    var floor = area as BuildingModel.Structure.Floor;
                                    floor.Nodes.Add(node);
                                }
                                else if (area is BuildingModel.Structure.Wall)
                                {
                                    var wall = area as BuildingModel.Structure.Wall;
                                    wall.Nodes.Add(node);
                                }
                                else if (area is BuildingModel.Structure.Opening)
                                {
                                    var opening = area as BuildingModel.Structure.Opening;
                                    opening.Nodes.Add(node);
                                }
                                else if (area is BuildingModel.Structure.Ramp)
                                {
                                    var ramp = area as BuildingModel.Structure.Ramp;
                                    ramp.Nodes.Add(node);
                                }
                            }
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Places nodes on stories from `POINTASSIGN` lines holding exactly a label and a story
        /// name. It then sets each node's diaphragm and its restraint flags. Lines naming an
        /// unknown story are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void E2kFillPointAssigns()
        {
            E2kBlock block = _e2k.Blocks.Find(x => x.Name == "POINTASSIGN");
            if (block == null) return;
            for (int i = 0; i < block.Body.Count; i++)
            {
                var line = block.Body[i];
                var point = Ops.GetE2kValue<string>(line, "POINTASSIGN", 2);
                // Requires exactly two values. A line with a missing story name, or with extra
                // values, is ignored.
                if (!point.Found || point.Values.Count != 2) continue;
                var label = point.Values[0];
                var storyName = point.Values[1];
                var diaph = Ops.GetE2kValue<string>(line, "DIAPH");
                var restraint = Ops.GetE2kValue<string>(line, "RESTRAINT");
                var userJoint = Ops.GetE2kValue<bool>(line, "USERJOINT");
                var st = Building.Stories.Find(x => x.Name == storyName);
                if (st == null) continue;
                // A node is cloned into the story for every accepted line, without first searching
                // the story's node list as the connectivity methods do.
                BuildingModel.Structure.Node node = CloneNodeAndAddToStory(st, label);
                // Assigned on every accepted line, so the diaphragm ends up null when no diaphragm
                // name matches, including when `DIAPH` is absent.
                node.Diaphragm = Building.Diaphragms.Find(x => x.Name == diaph.FirstValue);
                // Without `RESTRAINT` the node's restraint flags are left as the clone produced
                // them.
                if (restraint.Found)
                {
                    // Each flag is a substring test on the restraint text. For example, `UX UY UZ`
                    // sets the three translations true and all three rotations false.
                    node.RestraintRX = restraint.FirstValue.Contains("RX");
                    node.RestraintRY = restraint.FirstValue.Contains("RY");
                    node.RestraintRZ = restraint.FirstValue.Contains("RZ");
                    node.RestraintUX = restraint.FirstValue.Contains("UX");
                    node.RestraintUY = restraint.FirstValue.Contains("UY");
                    node.RestraintUZ = restraint.FirstValue.Contains("UZ");
                }
            }           
        }

    }
}
