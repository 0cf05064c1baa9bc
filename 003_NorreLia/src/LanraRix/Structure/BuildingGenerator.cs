/*
 * Converts a building read from an E2k text file into the LanraRix model. Import uses the CSI
 * wrapper to parse the file and fill a BuildingModel building. GetBuilding then walks that
 * building in a fixed order. It first turns load patterns, load sets, materials, rebars, and
 * panel, element and SD sections into LanraRix objects held in the instance's collection fields,
 * then builds stories whose elements point at those objects. Later steps resolve references by
 * matching names against collections filled earlier, so the call order in GetBuilding is required:
 * loads before load sets and uniform loads, materials before sections, prismatic sections before
 * nonprismatic ones, and all definitions before stories. Type dispatch uses Is<T> and As<T> on the
 * source objects, and small switch methods translate source enumerations into LanraRix values.
 */
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BuildingModel;
using BuildingModel.Structure;
using BuildingModel.Wrappers.CsiWrapper;
using BuildingModel.Loads;
using BuildingModel.Material;
using BuildingModel.RebarPattern;
using BuildingModel.Section;
using BuildingModel.Overwrite;
using LanraRix.Data;
using LanraRix.Geometry;
using LanraRix.Geometry.Space3D;
using LanraRix.Models;



namespace LanraRix.Structure
{
    /// <summary>
    /// Keeps the converted definitions between the steps of GetBuilding. An instance adds to its
    /// fields and nothing in this class clears them, so each call builds on whatever an earlier
    /// call left there.
    /// </summary>
    public class BuildingGenerator : Atom
    { 
        /// <summary>
        /// Shared state: the Load methods fill these collections, and later steps search them by
        /// name, mostly with Single. Single throws unless exactly one entry matches, so names must
        /// be unique within each collection. Panel sections are the exception, since they are also
        /// filtered by type.
        /// </summary>
        private Loads loads = new Loads();
        /// <summary>
        /// Uniform load sets, read back by name in GetPanels with SingleOrDefault, so a floor whose
        /// set is absent gets null.
        /// </summary>
        private UniformLoadSets loadSets = new UniformLoadSets();
        /// <summary>
        /// Materials of every kind share one collection. Section and rebar-pattern lookups match on
        /// name only, so two materials of different kinds with the same name would make those
        /// lookups throw.
        /// </summary>
        private Materials materials = new Materials();
        /// <summary>
        /// Rebars without a material, one per distinct section name; GetPierOverwrite looks them up
        /// by that name.
        /// </summary>
        private Rebars rebars = new Rebars();
        /// <summary>
        /// Panel sections, found again in GetPanelSection by name together with their LanraRix
        /// type.
        /// </summary>
        private PanelSections panelSections = new PanelSections();
        /// <summary>
        /// Element sections of all kinds. Stations, auto-select lists, nonprismatic segments and
        /// element primitives all search them by name.
        /// </summary>
        private ElementSections elementSections = new ElementSections();
        /// <summary>
        /// SD sections that hold only a name; general pier overwrites point at them.
        /// </summary>
        private SDSections sdSections = new SDSections();

        /// <summary>
        /// Parses the E2k file with the CSI wrapper and returns the building it fills. Table setup
        /// runs before ReadE2k. An empty Building is set on the wrapper before FillBuilding runs
        /// with the E2k source, and that same property is what the method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BuildingModel.Structure.Building Import(string mdbFile,string e2kFile)
        {
            var wrapper = new BuildingModel.Wrappers.CsiWrapper.Wrapper();
            wrapper.InitTables(BuildingModel.Wrappers.CsiWrapper.eTableLevel.LowImportanceWarning);
            wrapper.ReadE2k(e2kFile);
            wrapper.Building = new BuildingModel.Structure.Building();
            wrapper.FillBuilding(BuildingModel.Wrappers.CsiWrapper.eModelingSource.E2k);
            return wrapper.Building ;       
        }

        /// <summary>
        /// Converts a parsed building in dependency order. Each Load step fills one field, and that
        /// field is then added to the result. Stories come last because their joints, elements,
        /// panels and walls resolve sections, loads, load sets, SD sections and rebars by name in
        /// those fields. Swapping steps, for example loading panel sections before materials, makes
        /// the Single lookups throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LanraRix.Models.Building GetBuilding(BuildingModel.Structure.Building reference)
        {
            LanraRix.Models.Building result = new LanraRix.Models.Building();
            // Load patterns come first because LoadLoadSets and GetUniformLoads look patterns up
            // by name in loads.
            LoadLoadPatterns(reference.LoadPatterns);
            result.Loads.Add(loads);
            LoadLoadSets(reference.ShellUniformLoadSets);
            result.LoadSets.Add(loadSets);
            // Materials must come before panel and element sections, which find their materials
            // here by name.
            LoadMaterials(reference.Materials);
            result.Materials.Add(materials);
            // Rebars must be loaded before GetStories, because uniform pier overwrites find their
            // edge and corner bars by section name.
            LoadRebars(reference.Rebars);
            result.Rebars.Add(rebars);
            LoadPanelSections(reference.AreaSections);
            result.PanelSections.Add(panelSections);
            LoadElementSections(reference.FrameSections);
            result.ElementSections.Add(elementSections);
            // SD sections must be loaded before GetStories, whose general pier overwrites look
            // them up by name.
            LoadSDSections(reference.SdSections);
            result.SDSections.Add(sdSections);
            Stories stories = GetStories(reference.Stories);
            // The zero-height story, if any, is copied to result.Stories.Base separately from the
            // regular stories added on the next line. With no such story, Base keeps whatever
            // GetStories' new Stories object started with.
            result.Stories.Base = stories.Base;
            result.Stories.Add(stories);
            return result;
        }


        /// <summary>
        /// Converts each load pattern according to its concrete type. Gravity patterns keep their
        /// gravity load type through GetLoadType. User-coefficient, user-load and none patterns are
        /// all given LoadType.Seismic. A pattern of any other type is skipped and never reaches
        /// loads, so a later name lookup for it throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadLoadPatterns(IEnumerable<BuildingModel.Loads.ILoadPattern> references)
        {
            foreach(var loadRef in references)
            {
                // Every matching branch reassigns load before adding it; for a skipped type it
                // stays null and nothing is added.
                LanraRix.Models.Load load = null;
                if (loadRef.Is<BuildingModel.Loads.Gravity>())
                {
                    var reference = loadRef.As<BuildingModel.Loads.Gravity>();
                    load = new Models.Gravity
                    {
                        Name = reference.Name,
                        SelfWeightMultiplier = reference.SelfWeightMultiplier,
                        LoadType = GetLoadType(reference.Type)
                    };
                    loads.Add(load);
                }
                else if (loadRef.Is<BuildingModel.Loads.UserCoefficient>())
                {
                    var reference = loadRef.As<BuildingModel.Loads.UserCoefficient>();
                    load = new Models.UserCoefficient
                    {
                        Name = reference.Name,
                        SelfWeightMultiplier = reference.SelfWeightMultiplier,
                        LoadType = LoadType.Seismic
                    };
                    // The eccentricity ratio and the two factor values are written after
                    // construction through the nested Seismic, Eccentricity and Factors objects,
                    // which the new UserCoefficient must already hold.
                    load.As<Models.UserCoefficient>().Seismic.Eccentricity.Ratio = reference.EccRatio;
                    load.As<Models.UserCoefficient>().Seismic.Factors.BaseShearCoefficient = reference.C;
                    load.As<Models.UserCoefficient>().Seismic.Factors.BuildingHeightExponent = reference.K;
                    loads.Add(load);
                }
                else if (loadRef.Is<BuildingModel.Loads.UserLoad>())
                {
                    var reference = loadRef.As<BuildingModel.Loads.UserLoad>();
                    load = new Models.UserLoad
                    {
                        Name = reference.Name,
                        SelfWeightMultiplier = reference.SelfWeightMultiplier,
                        LoadType = LoadType.Seismic
                    };
                    loads.Add(load);
                }
                else if (loadRef.Is<BuildingModel.Loads.None>())
                {
                    var reference = loadRef.As<BuildingModel.Loads.None>();
                    load = new Models.None
                    {
                        Name = reference.Name,
                        SelfWeightMultiplier = reference.SelfWeightMultiplier,
                        LoadType = LoadType.Seismic
                    };
                    loads.Add(load);
                }
            }
        }

        /// <summary>
        /// Maps the source gravity load type one to one, renaming Reducible_live, Roof_live and
        /// Superimposed_dead. Any value not listed falls back to Dead, so the result is never left
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LoadType GetLoadType(eGravityLoadType reference)
        {
            LoadType result = null;
            switch (reference)
            {
                case eGravityLoadType.Dead:
                    result = LoadType.Dead;
                    break;
                case eGravityLoadType.Live:
                    result = LoadType.Live;
                    break;
                case eGravityLoadType.Reducible_live:
                    result = LoadType.Reduciblelive;
                    break;
                case eGravityLoadType.Roof_live:
                    result = LoadType.Rooflive;
                    break;
                case eGravityLoadType.Superimposed_dead:
                    result = LoadType.Superimposed;
                    break;
                case eGravityLoadType.Snow:
                    result = LoadType.Snow;
                    break;
                case eGravityLoadType.Other:
                    result = LoadType.Other;
                    break;
                default:
                    result = LoadType.Dead;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps eccentricity directions one to one; any value outside the six listed ones falls
        /// back to X.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LoadEccentricity GetLoadEccentricity(eEccenDirection reference)
        {
            LoadEccentricity result = null;
            switch (reference)
            {
                case eEccenDirection.X:
                    result = LoadEccentricity.X;
                    break;
                case eEccenDirection.Y:
                    result = LoadEccentricity.Y;
                    break;
                case eEccenDirection.XP:
                    result = LoadEccentricity.XP;
                    break;
                case eEccenDirection.XN:
                    result = LoadEccentricity.XN;
                    break;
                case eEccenDirection.YP:
                    result = LoadEccentricity.YP;
                    break;
                case eEccenDirection.YN:
                    result = LoadEccentricity.YN;
                    break;
                default:
                    result = LoadEccentricity.X;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Turns each shell uniform load set into a UniformLoadSet that points at the loads already
        /// converted. Each pair in the set's LoadPatterns adds its pattern, found by name in loads,
        /// together with its paired value. A pattern name that is missing from loads, or appears
        /// there twice, makes Single throw, so LoadLoadPatterns must run first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadLoadSets(IEnumerable<BuildingModel.Loads.ShellUniformLoadSet> reference)
        {
            foreach(var set in reference)
            {
                LoadSet loadSet = new LoadSet();
                // ToSet makes the pattern pairs iterable. Key is the source pattern, matched to a
                // converted load by its name, and Value is passed to Add unchanged.
                set.LoadPatterns.ToSet().ForEach(rl => loadSet.Add(loads.Single(e=>e.Name==rl.Key.Name),rl.Value));
                UniformLoadSet result = new UniformLoadSet
                {
                    Name = set.Name,
                    LoadSet = loadSet
                };
                loadSets.Add(result);
            }
        }

        /// <summary>
        /// Copies each material's properties into the matching LanraRix type, renaming
        /// WeightPerUnitVolume to SpecificWeight and CoeffOfThermalExpansion to ThermalCoefficient.
        /// The Concrete and None tests are separate if statements, while Masonry, Rebar and Steel
        /// form one else-if chain, so every reference passes through all three groups of tests. A
        /// material of a type not tested here adds nothing, and any later lookup by its name
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadMaterials(IEnumerable<BuildingModel.Material.IMaterial> references)
        {
            foreach(var materialRef in references)
            {
                if (materialRef.Is<BuildingModel.Material.Concrete>())
                {
                    var reference = materialRef.As<BuildingModel.Material.Concrete>();
                    var material = new LanraRix.Models.Concrete
                    {
                        Name = reference.Name,
                        Fc = reference.Fc,
                        ShearModulus = reference.ShearModulus,
                        ModulusOfElasticity = reference.ModulusOfElasticity,
                        SpecificWeight = reference.WeightPerUnitVolume,
                        PoissonRatio = reference.PoissonRatio,
                        ThermalCoefficient = reference.CoeffOfThermalExpansion
                    };
                    materials.Add(material);
                }
                if (materialRef.Is<BuildingModel.Material.Masonry>())
                {
                    var reference = materialRef.As<BuildingModel.Material.Masonry>();
                    var material = new LanraRix.Models.Masonry
                    {
                        Name = reference.Name,
                        Fm = reference.Fm,
                        ShearModulus = reference.ShearModulus,
                        ModulusOfElasticity = reference.ModulusOfElasticity,
                        SpecificWeight = reference.WeightPerUnitVolume,
                        PoissonRatio = reference.PoissonRatio,
                        ThermalCoefficient = reference.CoeffOfThermalExpansion
                    };
                    materials.Add(material);
                }
                else
                if (materialRef.Is<BuildingModel.Material.Rebar>())
                {
                    // Rebar materials keep both yield and ultimate strengths. These entries are
                    // the ones LoadElementSections later casts back to RebarMaterial for beam
                    // schemas.
                    var reference = materialRef.As<BuildingModel.Material.Rebar>();
                    var material = new LanraRix.Models.RebarMaterial
                    {
                        Name = reference.Name,
                        Fy = reference.Fy,
                        Fu = reference.Fu,
                        ShearModulus = reference.ShearModulus,
                        ModulusOfElasticity = reference.ModulusOfElasticity,
                        SpecificWeight = reference.WeightPerUnitVolume,
                        PoissonRatio = reference.PoissonRatio,
                        ThermalCoefficient = reference.CoeffOfThermalExpansion
                    };
                    materials.Add(material);
                }
                else if (materialRef.Is<BuildingModel.Material.Steel>())
                {
                    var reference = materialRef.As<BuildingModel.Material.Steel>();
                    var material = new LanraRix.Models.Steel
                    {
                        Name = reference.Name,
                        Fy = reference.Fy,
                        Fu = reference.Fu,
                        ShearModulus = reference.ShearModulus,
                        ModulusOfElasticity = reference.ModulusOfElasticity,
                        SpecificWeight = reference.WeightPerUnitVolume,
                        PoissonRatio = reference.PoissonRatio,
                        ThermalCoefficient = reference.CoeffOfThermalExpansion
                    };
                    materials.Add(material);
                }
                // None materials become Other, which carries no strength value, only the elastic,
                // weight and thermal properties.
                if (materialRef.Is<BuildingModel.Material.None>())
                {
                    var reference = materialRef.As<BuildingModel.Material.None>();
                    var material = new LanraRix.Models.Other
                    {
                        Name = reference.Name,
                        ShearModulus = reference.ShearModulus,
                        ModulusOfElasticity = reference.ModulusOfElasticity,
                        SpecificWeight = reference.WeightPerUnitVolume,
                        PoissonRatio = reference.PoissonRatio,
                        ThermalCoefficient = reference.CoeffOfThermalExpansion
                    };
                    materials.Add(material);
                }
            }
        }



        /// <summary>
        /// Wraps a source bar in a circular rebar section. A null reference is allowed and still
        /// yields a rebar, with zero diameter and an empty name, so column schemas always hold a
        /// rebar object even when the pattern has no bar of that kind. The caller supplies the
        /// material, which may be null, as it is in LoadRebars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Rebar LoadRebar(BuildingModel.Section.Rebar reference,Material material)
        {
            string name = reference == null ? string.Empty : reference.Name;
            double diameter = reference == null ? 0d : reference.Diameter;
            RebarCircularSection section = new RebarCircularSection
            {
                Name = name,
                Diameter = diameter,
                Material = material
            };
            Models.Rebar rebar = new Models.Rebar { Section = section };
            return rebar;
        }

        /// <summary>
        /// Converts every source bar without a material, then keeps one rebar per section name
        /// through the Distinct overload keyed by name before adding the result to the shared
        /// rebars. Two source bars with the same name therefore produce one rebar, so the Single
        /// lookups in GetPierOverwrite do not meet duplicates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadRebars(IEnumerable<BuildingModel.Section.Rebar> references)
        {
            Rebars filterSet = new Rebars();
            foreach (var reference in references)
                filterSet.Add(LoadRebar(reference, null));
            rebars.Add(filterSet.Distinct(e => e.Section.Name).ToSet());
        }



        /// <summary>
        /// Converts each area section into its LanraRix panel section. Slab, filled deck, solid
        /// deck and wall sections find their material by name in materials, so LoadMaterials must
        /// run first; an unfilled deck gets no material. Rebar materials are attached only when
        /// both the longitudinal and the confinement material are set. They are attached as new
        /// RebarMaterial objects carrying only name and Fy, not as the entries in materials. Types
        /// not tested here are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadPanelSections(IEnumerable<IAreaSection> references)
        {
            foreach (var sectionReference in references)
            {
                if (sectionReference.Is<BuildingModel.Section.Slab>())
                {
                    var remoteSection = sectionReference.As<BuildingModel.Section.Slab>();
                    var material = materials.Single(e => e.Name == remoteSection.Material.Name);
                    var section = new LanraRix.Models.Slab
                    {
                        Name = remoteSection.Name,
                        Material = material,
                        Thickness = remoteSection.Thickness,
                        Type = GetModelingType(remoteSection.ModelingType),
                        OneWayLoadDistribution = remoteSection.OneWay,
                    };
                    // If either rebar material is missing, neither is attached, and both
                    // properties keep the values the new section started with.
                    if (remoteSection.LongitudinalRebarMaterial != null &&
                        remoteSection.ConfinementRebarMaterial != null)
                    {
                        var longitudenalReference = new LanraRix.Models.RebarMaterial
                        {
                            Name = remoteSection.LongitudinalRebarMaterial.Name,
                            Fy = remoteSection.LongitudinalRebarMaterial.Fy,
                        };
                        var confinementReference = new LanraRix.Models.RebarMaterial
                        {
                            Name = remoteSection.ConfinementRebarMaterial.Name,
                            Fy = remoteSection.ConfinementRebarMaterial.Fy,
                        };
                        section.Longitudenal = longitudenalReference;
                        section.Confinement = confinementReference;
                    }
                    panelSections.Add(section);
                }
                else if (sectionReference.Is<BuildingModel.Section.FilledDeck>())
                {
                    var remoteSection = sectionReference.As<BuildingModel.Section.FilledDeck>();
                    // Filled decks take their material from SlabMaterial and their thickness from
                    // SlabDepth_tc, not from Material and Thickness as slabs do.
                    var material = materials.Single(e => e.Name == remoteSection.SlabMaterial.Name);
                    var section = new LanraRix.Models.FilledDeck
                    {
                        Name = remoteSection.Name,
                        Material = material,
                        Thickness = remoteSection.SlabDepth_tc,
                    };
                    if (remoteSection.LongitudinalRebarMaterial != null &&
                        remoteSection.ConfinementRebarMaterial != null)
                    {
                        var longitudenalReference = new LanraRix.Models.RebarMaterial
                        {
                            Name = remoteSection.LongitudinalRebarMaterial.Name,
                            Fy = remoteSection.LongitudinalRebarMaterial.Fy,
                        };
                        var confinementReference = new LanraRix.Models.RebarMaterial
                        {
                            Name = remoteSection.ConfinementRebarMaterial.Name,
                            Fy = remoteSection.ConfinementRebarMaterial.Fy,
                        };
                        section.Longitudenal = longitudenalReference;
                        section.Confinement = confinementReference;
                    }
                    // Rib, deck and stud values are set on nested objects after construction, so
                    // the new FilledDeck must already create Rib, Deck and Shear.
                    section.Rib.Depth = remoteSection.RibDepth;
                    section.Rib.TopWidth = remoteSection.RibWidthTop;
                    section.Rib.BottomWidth = remoteSection.RibWidthBottom;
                    section.Rib.Spacing = remoteSection.RibSpacing_sr;
                    section.Deck.ShearThickness = remoteSection.ShearThickness;
                    section.Deck.UnitWeight = remoteSection.DeckUnitWeightPerArea;
                    section.Shear.StudDiameter = remoteSection.DeckStudDiameter;
                    section.Shear.StudHeight = remoteSection.DeckStudHeight_hs;
                    section.Shear.StudTensileStrength = remoteSection.DeckStudTensileStrength;
                    panelSections.Add(section);
                }
                else if (sectionReference.Is<BuildingModel.Section.UnfilledDeck>())
                {
                    var remoteSection = sectionReference.As<BuildingModel.Section.UnfilledDeck>();
                    var section = new LanraRix.Models.UnfilledDeck
                    {
                        Name = remoteSection.Name,
                    };
                    // An unfilled deck copies only rib and deck geometry; it receives no material,
                    // thickness, studs or rebar materials.
                    section.Rib.Depth = remoteSection.RibDepth;
                    section.Rib.TopWidth = remoteSection.RibWidthTop;
                    section.Rib.BottomWidth = remoteSection.RibWidthBottom;
                    section.Rib.Spacing = remoteSection.RibSpacing_sr;
                    section.Deck.ShearThickness = remoteSection.ShearThickness;
                    section.Deck.UnitWeight = remoteSection.DeckUnitWeightPerArea;
                    panelSections.Add(section);
                }
                else if (sectionReference.Is<SolidSlabDeck>())
                {
                    // Solid decks read the same SlabMaterial and SlabDepth_tc fields as filled
                    // decks but copy no rib, deck or stud data.
                    var remoteSection = sectionReference.As<SolidSlabDeck>();
                    var material = materials.Single(e => e.Name == remoteSection.SlabMaterial.Name);
                    var section = new LanraRix.Models.SolidDeck
                    {
                        Name = remoteSection.Name,
                        Material = material,
                        Thickness = remoteSection.SlabDepth_tc,
                    };
                    if (remoteSection.LongitudinalRebarMaterial != null &&
                        remoteSection.ConfinementRebarMaterial != null)
                    {
                        var longitudenalReference = new LanraRix.Models.RebarMaterial
                        {
                            Name = remoteSection.LongitudinalRebarMaterial.Name,
                            Fy = remoteSection.LongitudinalRebarMaterial.Fy,
                        };
                        var confinementReference = new LanraRix.Models.RebarMaterial
                        {
                            Name = remoteSection.ConfinementRebarMaterial.Name,
                            Fy = remoteSection.ConfinementRebarMaterial.Fy,
                        };
                        section.Longitudenal = longitudenalReference;
                        section.Confinement = confinementReference;
                    }
                    panelSections.Add(section);
                }
                else if (sectionReference.Is<WallSlabSection>())
                {
                    // Wall sections become WallSection entries, which GetMeshes later resolves
                    // through GetPanelSection.
                    var remoteSection = sectionReference.As<WallSlabSection>();
                    var material = materials.Single(e => e.Name == remoteSection.Material.Name);
                    var section = new LanraRix.Models.WallSection
                    {
                        Name = remoteSection.Name,
                        Material = material,
                        Thickness = remoteSection.Thickness,
                    };
                    if (remoteSection.LongitudinalRebarMaterial != null &&
                        remoteSection.ConfinementRebarMaterial != null)
                    {
                        var longitudenalReference = new LanraRix.Models.RebarMaterial
                        {
                            Name = remoteSection.LongitudinalRebarMaterial.Name,
                            Fy = remoteSection.LongitudinalRebarMaterial.Fy,
                        };
                        var confinementReference = new LanraRix.Models.RebarMaterial
                        {
                            Name = remoteSection.ConfinementRebarMaterial.Name,
                            Fy = remoteSection.ConfinementRebarMaterial.Fy,
                        };
                        section.Longitudenal = longitudenalReference;
                        section.Confinement = confinementReference;
                    }
                    panelSections.Add(section);
                }
            }
        }

        /// <summary>
        /// Maps slab modeling types one to one. There is no default, so a value not listed returns
        /// null and the slab's Type stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ModelingType GetModelingType(eSlabModelingType reference)
        {
            ModelingType result = null;
            switch (reference)
            {
                case eSlabModelingType.ShellThin:
                    result = ModelingType.ShellThin;
                    break;
                case eSlabModelingType.ShellThick:
                    result = ModelingType.ShellThick;
                    break;
                case eSlabModelingType.Membrane:
                    result = ModelingType.Membrane;
                    break;
                case eSlabModelingType.PlateThin:
                    result = ModelingType.PlateThin;
                    break;
                case eSlabModelingType.PlateThick:
                    result = ModelingType.PlateThick;
                    break;
                case eSlabModelingType.Layered:
                    result = ModelingType.Layered;
                    break;
            }
            return result;
        }


        /// <summary>
        /// Builds a column's rebar schema from its section's rebar pattern. Circle and rectangle
        /// columns each accept either kind of pattern. A circular pattern gives a
        /// CircularColumnRebarSchema with one longitudinal bar and a bar count. A rectangular
        /// pattern gives a RectangularColumnRebarSchema with corner and edge bars and bar counts in
        /// the 2 and 3 directions. Any other section or pattern returns the plain ColumnRebarSchema
        /// created first, and rebar materials are found by name in materials.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.ColumnRebarSchema GetRebarSchema(IFrameSection reference)
        {
            LanraRix.Models.ColumnRebarSchema result = new ColumnRebarSchema();
            if (reference.Is<CircleColumn>())
            {
                var remoteCircularSection = reference.As<CircleColumn>();
                if (remoteCircularSection.RebarPattern.Is<CircleColumnRebarPattern>())
                {
                    var remoteRebarPattern = remoteCircularSection.RebarPattern.As<CircleColumnRebarPattern>();
                    var reference1 = remoteRebarPattern.Rebar;
                    var material1 = materials.Single(e => e.Name == remoteCircularSection.LongitudinalRebarMaterial.Name);
                    var longitudenal = LoadRebar(reference1, material1);
                    var reference2 = remoteRebarPattern.ConfinementRebar;
                    var material2 = materials.Single(e => e.Name == remoteCircularSection.ConfinementRebarMaterial.Name);
                    var confinement = LoadRebar(reference2, material2);
                    // Design type starts as Check and becomes Design only for eCheckDesign.Design.
                    // Confinement likewise starts as ties and becomes spirals only for a spiral
                    // lateral reinforcement.
                    DesignType type = DesignType.Check;
                    if (remoteCircularSection.ReinforcementType == eCheckDesign.Design)
                        type = DesignType.Design;
                    ConfinementType confinementType = ConfinementType.Ties;
                    if (remoteRebarPattern.LateralReinforcement == eColumnLateralReinforcement.Spiral)
                        confinementType = ConfinementType.Spirals;
                    result = new CircularColumnRebarSchema
                    {
                        Longitudenal = longitudenal,
                        Confinement = confinement,
                        RebarsNumber = remoteRebarPattern.NumberRebars,
                        Type = type,
                        ConfinementType = confinementType,
                        
                    };
                    // Covers are set after construction through the base-type result:
                    // CoverToCenter fills Cover and ClearCover fills ClearCover, both as Round
                    // values.
                    result.Cover.Round = remoteRebarPattern.CoverToCenter;
                    result.ClearCover.Round = remoteRebarPattern.ClearCover;
                }
                else if (remoteCircularSection.RebarPattern.Is<RectangleColumnRebarPattern>())
                {
                    var remoteRebarPattern = remoteCircularSection.RebarPattern.As<RectangleColumnRebarPattern>();
                    var material1 = materials.Single(e => e.Name == reference.Material.Name);
                    var material2 = materials.Single(e => e.Name == remoteCircularSection.LongitudinalRebarMaterial.Name);
                    var reference1 = remoteRebarPattern.CornerRebar;
                    // Corner and edge bars share the longitudinal rebar material; only the
                    // confinement bar uses a material of its own.
                    var corner = LoadRebar(reference1, material2);
                    var reference2 = remoteRebarPattern.EdgeRebar;
                    var edge = LoadRebar(reference2, material2);
                    var reference3 = remoteRebarPattern.ConfinementRebar;
                    var material3 = materials.Single(e => e.Name == remoteCircularSection.ConfinementRebarMaterial.Name);
                    var confinement = LoadRebar(reference3, material3);
                    DesignType type = DesignType.Check;
                    if (remoteCircularSection.ReinforcementType == eCheckDesign.Design)
                        type = DesignType.Design;
                    ConfinementType confinementType = ConfinementType.Ties;
                    if (remoteRebarPattern.LateralReinforcement == eColumnLateralReinforcement.Spiral)
                        confinementType = ConfinementType.Spirals;
                    result = new RectangularColumnRebarSchema
                    {
                        Edge = edge,
                        Corner = corner,
                        Confinement = confinement,
                        Type = type,
                        ConfinementType = confinementType,
                        Bars2DirectionNumber = remoteRebarPattern.LongNumBars2Dir,
                        Bars3DirectionNumber = remoteRebarPattern.LongNumBars3Dir,
                    };
                    result.Cover.Round = remoteRebarPattern.CoverToCenter;
                    result.ClearCover.Round = remoteRebarPattern.ClearCover;
                }

            }
            else
            if (reference.Is<BuildingModel.Section.RectangleColumn>())
            {
                // The rectangle column branch repeats the circle column logic with the same two
                // pattern cases; only the source section type differs.
                var remoteRectangularSection = reference.As<BuildingModel.Section.RectangleColumn>();
                if (remoteRectangularSection.RebarPattern.Is<CircleColumnRebarPattern>())
                {
                    var remoteRebarPattern = remoteRectangularSection.RebarPattern.As<CircleColumnRebarPattern>();
                    var reference1 = remoteRebarPattern.Rebar;
                    var material1 = materials.Single(e => e.Name == remoteRectangularSection.LongitudinalRebarMaterial.Name);
                    var longitudenal = LoadRebar(reference1, material1);
                    var reference2 = remoteRebarPattern.ConfinementRebar;
                    var material2 = materials.Single(e => e.Name == remoteRectangularSection.ConfinementRebarMaterial.Name);
                    var confinement = LoadRebar(reference2, material2);
                    DesignType type = DesignType.Check;
                    if (remoteRectangularSection.ReinforcementType == eCheckDesign.Design)
                        type = DesignType.Design;
                    ConfinementType confinementType = ConfinementType.Ties;
                    if (remoteRebarPattern.LateralReinforcement == eColumnLateralReinforcement.Spiral)
                        confinementType = ConfinementType.Spirals;
                    result = new CircularColumnRebarSchema
                    {
                        Longitudenal = longitudenal,
                        Confinement = confinement,
                        RebarsNumber = remoteRebarPattern.NumberRebars,
                        Type = type,
                        ConfinementType = confinementType
                    };
                    result.Cover.Round = remoteRebarPattern.CoverToCenter;
                    result.ClearCover.Round = remoteRebarPattern.ClearCover;
                }
                else if (remoteRectangularSection.RebarPattern.Is<RectangleColumnRebarPattern>())
                {
                    var remoteRebarPattern = remoteRectangularSection.RebarPattern.As<RectangleColumnRebarPattern>();
                    var material2 = materials.Single(e => e.Name == remoteRectangularSection.LongitudinalRebarMaterial.Name);
                    var reference1 = remoteRebarPattern.CornerRebar;
                    var corner = LoadRebar(reference1, material2);
                    var reference2 = remoteRebarPattern.EdgeRebar;
                    var edge = LoadRebar(reference2, material2);
                    var reference3 = remoteRebarPattern.ConfinementRebar;
                    var material3 = materials.Single(e => e.Name == remoteRectangularSection.ConfinementRebarMaterial.Name);
                    var confinement = LoadRebar(reference3, material3);
                    DesignType type = DesignType.Check;
                    if (remoteRectangularSection.ReinforcementType == eCheckDesign.Design)
                        type = DesignType.Design;
                    ConfinementType confinementType = ConfinementType.Ties;
                    if (remoteRebarPattern.LateralReinforcement == eColumnLateralReinforcement.Spiral)
                        confinementType = ConfinementType.Spirals;
                    result = new RectangularColumnRebarSchema
                    {
                        Edge = edge,
                        Corner = corner,
                        Confinement = confinement,
                        Type = type,
                        ConfinementType = confinementType,
                        Bars2DirectionNumber = remoteRebarPattern.LongNumBars2Dir,
                        Bars3DirectionNumber = remoteRebarPattern.LongNumBars3Dir,
                    };
                    result.Cover.Round = remoteRebarPattern.CoverToCenter;
                    result.ClearCover.Round = remoteRebarPattern.ClearCover;
                }

            
            
            
            }
            // With no branch matched, the plain schema created at the start is returned.
            return result;
        }

        /// <summary>
        /// Maps the segment length type; anything other than Relative, including unexpected values,
        /// becomes Absolute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.AbsoluteOrRelative  GetSegmentLengthType(eAbsoluteOtRelative reference)   
        {
            LanraRix.Models.AbsoluteOrRelative result = null;
            switch (reference)
            {
                case eAbsoluteOtRelative.Absolute:
                    result = AbsoluteOrRelative.Absolute;
                    break;
                case eAbsoluteOtRelative.Relative:
                    result = AbsoluteOrRelative.Relative;
                    break;
                default:
                    result = AbsoluteOrRelative.Absolute;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps the stiffness variation; values other than Cubic and Parabolic become Linear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Variation GetVariation(eVariation reference)
        {
            LanraRix.Models.Variation result = null;
            switch (reference)
            {
                case eVariation.Linear:
                    result = Variation.Linear;
                    break;
                case eVariation.Cubic:
                    result = Variation.Cubic;
                    break;
                case eVariation.Parabolic:
                    result = Variation.Parabolic;
                    break;
                default:
                    result = Variation.Linear;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Converts frame sections in two passes. The first pass handles beams, rectangle and
        /// circle columns, and unknown frames, whose material and rebar data come only from
        /// materials. The second pass handles nonprismatic sections, whose segments name start and
        /// end sections through GetElementSection; running it after the first pass makes every
        /// prismatic section findable. A segment naming another nonprismatic section resolves only
        /// if that section was added earlier in the second pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadElementSections(IEnumerable<BuildingModel.Section.IFrameSection> references)
        {
            foreach(var sectionReference in references)
            {
                if (sectionReference.Is<RectangleBeam>())
                {
                    var remoteSection = sectionReference.As<RectangleBeam>();
                    var rebarPatternReference = remoteSection.RebarPattern;
                    // The beam's two rebar materials are looked up in materials and cast with
                    // As<RebarMaterial>, so they are expected to have been loaded as Rebar
                    // materials. Unlike panel sections, the beam shares the objects held in
                    // materials.
                    var material1 = materials.Single(e => e.Name == remoteSection.Material.Name);
                    var material2 = materials.Single(e => e.Name == remoteSection.RebarMaterialLong.Name);
                    var material3 = materials.Single(e => e.Name == remoteSection.RebarMaterialConf.Name);
                    var section = new LanraRix.Models.BeamSection
                                    {
                                        Name = remoteSection.Name,
                                        Width = remoteSection.Width,
                                        Depth = remoteSection.Depth,
                                        Material = material1
                                    };
                    section.RebarSchema.Longitudenal = material2.As<RebarMaterial>();
                    section.RebarSchema.Confinement = material3.As<RebarMaterial>();
                    // Only the top and bottom covers are copied from the beam's rebar pattern.
                    section.RebarSchema.Cover.Top = rebarPatternReference.CoverToCenterTop;
                    section.RebarSchema.Cover.Bottom = rebarPatternReference.CoverToCenterBottom;
                    elementSections.Add(section);
                }
                else if (sectionReference.Is<BuildingModel.Section.RectangleColumn>())
                {
                    var remoteSection = sectionReference.As<BuildingModel.Section.RectangleColumn>();
                    var material1 = materials.Single(e => e.Name == remoteSection.Material.Name);
                    // GetRebarSchema receives the source section and picks the schema kind from
                    // its rebar pattern.
                    var rebarSchema = GetRebarSchema(remoteSection);
                    var section = new LanraRix.Models.ColumnRectangularSection
                    {
                        Name = remoteSection.Name,
                        Width = remoteSection.Width,
                        Depth = remoteSection.Depth,
                        Material = material1,
                        RebarSchema = rebarSchema,
                    };
                    elementSections.Add(section);
                }
                else if(sectionReference.Is<BuildingModel.Section.CircleColumn>())
                {
                    var remoteSection = sectionReference.As<BuildingModel.Section.CircleColumn>();
                    var material1 = materials.Single(e => e.Name == remoteSection.Material.Name);
                    var rebarSchema = GetRebarSchema(remoteSection);
                    var section = new LanraRix.Models.ColumnCircularSection()
                                    {
                                        Name = remoteSection.Name,
                                        Diameter = remoteSection.Diameter,
                                        Material = material1,
                                        RebarSchema = rebarSchema
                                    };
                    elementSections.Add(section);
                }
                else if (sectionReference.Is<UnknownFrame>())
                {
                    var remoteSection = sectionReference.As<UnknownFrame>();
                    // Unknown frames may lack a material. The null-conditional name and
                    // SingleOrDefault give null instead of throwing, though two materials with the
                    // matched name would still throw.
                    var material1 = materials.SingleOrDefault(e => e.Name == remoteSection.Material?.Name);
                    var section = new LanraRix.Models.UnknownSection
                    {
                        Name = remoteSection.Name,
                        Material = material1
                    };
                    elementSections.Add(section);
                }
            }
            // The second pass goes over the same references once every prismatic section is
            // already in elementSections.
            foreach (var sectionReference in references)
            {
                if (sectionReference.Is<Nonprismatic>())
                {
                    var remoteSection = sectionReference.As<Nonprismatic>();
                    var segmentReferences = remoteSection.Segments;
                    var segments = new NonprismaticSegments();
                    // For each segment, the start and end sections, length type, and EI22 and EI33
                    // variations are converted. The segment length is copied unchanged and is read
                    // according to its LengthType.
                    segmentReferences.ToSet().ForEach(e =>
                       {
                           var from = GetElementSection(e.StartSection);
                           var to = GetElementSection(e.EndSection);
                           var type = GetSegmentLengthType(e.LengthType);
                           var ei22 = GetVariation(e.EI22Variation);
                           var ei33 = GetVariation(e.EI33Variation);
                           var nonPrismaticSegment = new Models.NonprismaticSegment
                           {
                               From = from,
                               To = to,
                               Length = e.Length,
                               LengthType = type,
                               EI22 = ei22,
                               EI33 = ei33
                           };
                           segments.Add(nonPrismaticSegment);
                       });
                    // The material is resolved as for unknown frames, so a nonprismatic section
                    // may end up with a null material.
                    var material1 = materials.SingleOrDefault(e => e.Name == remoteSection.Material?.Name);
                    var section = new LanraRix.Models.NonprismaticSection
                    {
                        Name = remoteSection.Name,
                        Material = material1,
                        Segments = segments
                    };
                    elementSections.Add(section);
                }
            }

    
        }

        /// <summary>
        /// Records each SD section by name only; no geometry is copied, since GetPierOverwrite
        /// relies only on the name match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSDSections(IEnumerable<BuildingModel.Section.SDSection> references)
        {
            references.ToSet()
            .ForEach(e => 
            {
                var remoteSection = new LanraRix.Models.SDSection
                    {
                        Name = e.Name,
                    };
                sdSections.Add(remoteSection);
            });
        }

        /// <summary>
        /// Splits the source stories into the base and regular stories. A story with height exactly
        /// 0 becomes the Base, keeping only name and elevation; if several have zero height, the
        /// last one seen wins. Every other story gets its joints, beams, columns, null elements as
        /// edges, braces, openings, panels, meshes and walls, in an order where each step may use
        /// the ones built before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Stories GetStories(IEnumerable<BuildingModel.Structure.Story> references)
        {
            var result = new Stories();
            foreach (var storyReference in references)
            {
                var name = storyReference.Name;
                var height = storyReference.Height;
                var elevation = storyReference.Elevation;
                // The comparison with 0 is exact, so a story with any small nonzero height counts
                // as a regular story.
                if (height == 0)
                {
                    result.Base = new Base
                        {
                            Name = name,
                            Elevation = elevation
                        };
                }
                else
                {
                    var story = new Models.Story
                    {
                        Name = name,
                        Height = height,
                        Elevation = elevation
                    };
                    // Story joints come from the story's nodes. The elements built below create
                    // their own end joints through GetJoint rather than reusing these.
                    var joints = GetJoints(story, storyReference.Nodes);
                    story.Joints.Add(joints);
                    var beams = GetBeams(story, storyReference.Beams);
                    story.Beams.Add(beams);
                    var columns = GetColumns(story, storyReference.Columns);
                    story.Columns.Add(columns);
                    var edges = GetEdges(story, storyReference.NullElements);
                    story.Edges.Add(edges);
                    var braces = GetBraces(story, storyReference.Braces);
                    story.Braces.Add(braces);
                    // Panel bounds are searched among beams and edges only; columns and braces are
                    // left out.
                    LanraRix.Models.LinearElements linearElements = new LinearElements();
                    linearElements.Add(beams);
                    linearElements.Add(edges);
                    var openings = GetOpenings(story, storyReference.Openings);
                    story.Openings.Add(openings);
                    // Panels need the linear elements built above to find which of them lie on
                    // each panel's outline.
                    var panels = GetPanels(story, storyReference.Floors, linearElements);
                    story.Panels.Add(panels);
                    var meshes = GetMeshes(story, storyReference.Walls);
                    story.Meshes.Add(meshes);
                    // Walls must come after columns and meshes, because each pier element finds
                    // its members in those two collections by name.
                    var walls = GetWalls(storyReference.PierElements, columns, meshes);
                    story.Walls.Add(walls);
                    result.Add(story);
                }
            }
            return result;
        }

        /// <summary>
        /// Maps the frame design procedure, with Unknown becoming NoDesign. There is no default, so
        /// any value not listed returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.DesignProcedure GetDesignProcedure(eFrameDesignProcedure reference)
        {
            LanraRix.Models.DesignProcedure result = null;
            switch (reference)
            {
                case eFrameDesignProcedure.ConcreteFrameDesign:
                    result = DesignProcedure.ConcreteFrameDesign;
                    break;
                case eFrameDesignProcedure.NoDesign:
                    result = DesignProcedure.NoDesign;
                    break;
                case eFrameDesignProcedure.Unknown:
                    result = DesignProcedure.NoDesign;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Copies an auto-select list by resolving its starting section and each listed section by
        /// name in elementSections. Every section in the list must already be converted, since a
        /// missing name throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.AutoSelectList GetAutoSelectList(BuildingModel.Section.FrameAutoSelectList reference)
        {
            AutoSelectList result = new AutoSelectList();
            result.Name = reference.Name;
            result.StartingSection = GetElementSection(reference.StartingSection);
            ElementSections sections = new ElementSections();
            reference.Sections.ForEach(e => sections.Add(GetElementSection(e)));
            result.Sections = sections;
            return result;
        }


        /// <summary>
        /// Gives each column either an auto-select list or an analysis section with stations. The
        /// list is used only when there is no analysis section and a list exists. In every other
        /// case, including both being null, the else branch runs and GetElementSection reads
        /// AnalysisSection.Name, so AnalysisSection must then be set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Columns GetColumns(LanraRix.Models.Story story, IEnumerable<BuildingModel.Structure.Column> references)
        {
            Columns result = new Columns();
            foreach(var reference in references)
            {
                var column =GetElement<LanraRix.Models.Column>(story, reference);
                column.DesignProcedure = GetDesignProcedure(reference.DesignProcedure);
                if (reference.AnalysisSection == null && reference.AutoSelectList != null)
                    column.AutoSelectList = GetAutoSelectList(reference.AutoSelectList);
                else
                {
                    // Stations are converted before the primitive section, and both need their
                    // named sections to be present in elementSections.
                    var stations = GetStations(reference.Stations);
                    column.Primitive = GetElementSection(reference.AnalysisSection);
                    column.Stations.Add(stations);
                }
                // LocalAxis2Angle becomes the local axis angle. The pier label is copied as a name
                // only, because GetWalls groups columns through pier element membership instead.
                column.Assignments.LocalAxisAngle = reference.LocalAxis2Angle;
                column.Pier.Name = reference.Pier;
                result.Add(column);
            }
            return result;
        }

        /// <summary>
        /// Beams follow the same section rule as GetColumns and carry a spandrel name instead of a
        /// pier name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Beams GetBeams(LanraRix.Models.Story story, IEnumerable<BuildingModel.Structure.Beam> references)
        {
            Beams result = new Beams();
            foreach(var reference in references)
            {
                var beam = GetElement<LanraRix.Models.Beam>(story, reference);
                beam.DesignProcedure = GetDesignProcedure(reference.DesignProcedure);
                if (reference.AnalysisSection == null && reference.AutoSelectList != null)
                    beam.AutoSelectList = GetAutoSelectList(reference.AutoSelectList);
                else
                {
                    var stations = GetStations(reference.Stations);
                    beam.Primitive = GetElementSection(reference.AnalysisSection);
                    beam.Stations.Add(stations);
                }
                beam.Assignments.LocalAxisAngle = reference.LocalAxis2Angle;
                beam.Spandrel.Name = reference.Spandrel;
                result.Add(beam);
            }
            return result;
        }

        /// <summary>
        /// Null elements become edges with only end joints, name and label. They get no section and
        /// are used in GetStories as geometry for panel bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Edges GetEdges(LanraRix.Models.Story story, IEnumerable<NullElement> references)
        {
            Edges result = new Edges();
            references.ToSet().ForEach(reference=> result.Add(GetElement<LanraRix.Models.Edge>(story,reference)));
            return result;
        }
        /// <summary>
        /// Braces follow the same section rule as columns and beams but record no stations, even
        /// when an analysis section is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Braces GetBraces(LanraRix.Models.Story story, IEnumerable<BuildingModel.Structure.Brace> references)
        {
            Braces result = new Braces();
            foreach(var reference in references)
            {
                var brace = GetElement<LanraRix.Models.Brace>(story, reference);
                brace.DesignProcedure = GetDesignProcedure(reference.DesignProcedure);
                if (reference.AnalysisSection == null && reference.AutoSelectList != null)
                    brace.AutoSelectList = GetAutoSelectList(reference.AutoSelectList);
                else
                    brace.Primitive = GetElementSection(reference.AnalysisSection);
                brace.Assignments.LocalAxisAngle = reference.LocalAxis2Angle;
                result.Add(brace);
            }
            return result;
        }

        /// <summary>
        /// Each opening becomes an outline of its own joints. Openings are stored on the story on
        /// their own and are not linked to panels here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LanraRix.Models.Openings GetOpenings(LanraRix.Models.Story story, IEnumerable<BuildingModel.Structure.Opening> references)
        {
            var result = new Openings();
            foreach (var reference in references)
            {
                var joints = GetJoints(story, reference.Nodes);
                var opening = new Models.Opening
                {
                    Name = reference.UniqueName,
                    Label = reference.Label,
                    Story = story
                };
                opening.Surface.Joints.Add(joints);
                result.Add(opening);
            }
            return result;
        }

        /// <summary>
        /// Builds one panel per floor from its section (through GetPanelSection), its outline
        /// joints, the bounding linear elements found by GetBounds, its uniform loads and its load
        /// set. A floor without a load set, or whose set name is not in loadSets, gets a null
        /// LoadSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Panels GetPanels(LanraRix.Models.Story story, IEnumerable<Floor> references, IEnumerable<LanraRix.Models.LinearElement> elements)
        {
            Panels result = new Panels();
            references.ToSet().ForEach(f => 
            {
                var section = GetPanelSection(f.Section);
                var joints = GetJoints(story, f.Nodes);
                // Distinct on Label removes the repeats GetBounds can return, so elements sharing
                // a label count only once in the panel's bounds.
                var bounds = GetBounds(joints,elements).Distinct(e => e.Label).ToSet();
                var uniformLoads = GetUniformLoads(f.UniformLoads);
                var uniformLoadSet = loadSets.SingleOrDefault(e => e.Name == f.UniformLoadSet?.Name);
                var panel = new LanraRix.Models.Panel
                            {
                                Name = f.UniqueName,
                                Label = f.Label,
                                Story = story,
                                Section = section
                            };
                panel.Surface.Joints.Add(joints);
                panel.Bounds.Add(bounds);
                // The floor's local axis angle, uniform loads and load set are all placed on the
                // panel's surface assignments.
                panel.Surface.Assignments.LocalAxisAngle = f.LocalAxisAngle;
                panel.Surface.Assignments.Loads.Add(uniformLoads);
                panel.Surface.Assignments.LoadSet = uniformLoadSet;
                result.Add(panel);
            });
            return result;
        }


        /// <summary>
        /// Finds the linear elements lying along a closed outline. Each element becomes a line from
        /// its From point to its To point. Each outline edge joins one joint to the next, with the
        /// last wrapping to the first, and GetOverlapping returns the element lines that edge
        /// overlaps. Each overlap is mapped back to its element by exact point equality, start to
        /// From and end to To.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.LinearElements GetBounds(IEnumerable<LanraRix.Models.Joint> joints, IEnumerable<LanraRix.Models.LinearElement> elements)
        {
            LanraRix.Models.LinearElements bounds = new LanraRix.Models.LinearElements();
            var lines = new Set<Line>();
            elements.ToSet().ForEach(e => lines.Add(new Line(e.From.ToPoint(), e.To.ToPoint())));
            var set = joints.ToSet();
            var count = set.Count;
            for (int i = 0; i < count; i++)
            {
                // Wrap-around index: with four joints the edges are 0-1, 1-2, 2-3 and 3-0. With
                // zero joints the loop never runs and no bounds are returned.
                int k = (i == count-1 ? 0 : i + 1);
                Line boundary = new Line(set[i].ToPoint(),set[k].ToPoint());
                Set<Linear> overlaps = boundary.GetOverlapping(lines);
                foreach(var overlap in overlaps)
                {
                    var overRef= overlap.Cast<Line>();
                    // Single needs exactly one element whose end points equal the overlap's start
                    // and end; an overlap whose points match no element, or match two elements,
                    // throws. A long beam covering two collinear outline edges is added once per
                    // edge, and GetPanels later removes the repeat.
                    var element = elements.Single(e => e.From.ToPoint() == overRef.Start && e.To.ToPoint() == overRef.End);
                    bounds.Add(element);
                }
            }
            return bounds;
        }

        /// <summary>
        /// Maps area load directions one to one. There is no default, so an unlisted value gives a
        /// null direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.UniformLoadDirection GetUniformLoadDirection(eLoadDirection reference)
        {
            LanraRix.Models.UniformLoadDirection result = null;
            switch (reference)
            {
                case eLoadDirection.Gravity:
                    result = LanraRix.Models.UniformLoadDirection.Gravity;
                    break;
                case eLoadDirection.GlobalX:
                    result = UniformLoadDirection.GlobalX;
                    break;
                case eLoadDirection.GlobalY:
                    result = UniformLoadDirection.GlobalY;
                    break;
                case eLoadDirection.GravityProj:
                    result = UniformLoadDirection.GravityProj;
                    break;
                case eLoadDirection.GlobalXProj:
                    result = UniformLoadDirection.GlobalXProj;
                    break;
                case eLoadDirection.GlobalYProj:
                    result = UniformLoadDirection.GlobalYProj;
                    break;
                case eLoadDirection.Local1:
                    result = UniformLoadDirection.Local1;
                    break;
                case eLoadDirection.Local2:
                    result = UniformLoadDirection.Local2;
                    break;
                case eLoadDirection.Local3:
                    result = UniformLoadDirection.Local3;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Converts each area uniform load, keeping its load per area and finding its pattern by
        /// name in loads. A pattern that LoadLoadPatterns did not convert makes Single throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.UniformLoads GetUniformLoads(IEnumerable<BuildingModel.LoadAssign.AreaUniformLoad> references)
        {
            LanraRix.Models.UniformLoads result = new LanraRix.Models.UniformLoads();
            foreach (var item in references)
            {
                var uniformLoad = new LanraRix.Models.UniformLoad { Value = item.LoadPerArea };
                uniformLoad.Load = loads.Single(e => e.Name == item.LoadPattern.Name);
                uniformLoad.Direction = GetUniformLoadDirection(item.Direction);
                result.Add(uniformLoad);
            }
            return result;
        }

        /// <summary>
        /// Converts each wall into a mesh with its section, outline joints, and pier and spandrel
        /// names. Null nodes are dropped before GetJoints, which would otherwise pass them to
        /// GetJoint and read their coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Meshes GetMeshes(LanraRix.Models.Story story, IEnumerable<BuildingModel.Structure.Wall> references)
        {
            Meshes result = new Meshes();
            references.ToSet().ForEach(e => 
            {
                var joints = GetJoints(story
                            ,e.Nodes.Where(s=>s!=null).ToSet());
                var section = GetPanelSection(e.Section);
                var mesh = new LanraRix.Models.Mesh
                {
                    Name = e.UniqueName,
                    Label = e.Label,
                    Story = story,
                    Section = section,
                };
                mesh.Pier.Name = e.Pier;
                mesh.Spandrel.Name = e.Spandrel;
                mesh.Surface.Joints.Add(joints);
                result.Add(mesh);
            });
            return result;
        }

        /// <summary>
        /// Converts a pier's overwrite. A general overwrite links top and bottom SD sections by
        /// name. A uniform overwrite builds a section whose schema type is Design or Check. Only
        /// Check copies edge and corner rebars, bar spacing and clear cover, so a design-type
        /// schema carries no bars. Any other overwrite returns the plain PierOverwrite created
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.PierOverwrite GetPierOverwrite(IPierOverwrite reference)
        {
            LanraRix.Models.PierOverwrite result = new Models.PierOverwrite();
            if (reference.Is<PierOverwriteGeneral>())
            {
                var remoteGeneral = reference.As<PierOverwriteGeneral>();
                
                var remote = new LanraRix.Models.GeneralPier();
                // Both the top and the bottom section must appear exactly once in sdSections.
                remote.Top = sdSections.Single(e => e.Name == remoteGeneral.SectionTop.Name);
                remote.Bottom = sdSections.Single(e => e.Name == remoteGeneral.SectionBottom.Name);
                result = remote;
            }
            else if (reference.Is<PierOverwriteUniform>())
            {
                var remoteUniform = reference.As<PierOverwriteUniform>();
                LanraRix.Models.UniformPierSection section = new LanraRix.Models.UniformPierSection();
                DesignType type = DesignType.Check;
                if (remoteUniform.CheckDesign == eCheckDesign.Design)
                {
                    type = DesignType.Design;
                }
                else
                {
                    type = DesignType.Check;
                    // Edge and corner bars are looked up by section name in rebars, which
                    // LoadRebars deduplicated by that name; EndCornerRebar supplies the corner
                    // bar.
                    section.Schema.Edge = rebars.Single(e => e.Section.Name == remoteUniform.EdgeRebar.Name);
                    section.Schema.Corner = rebars.Single(e => e.Section.Name == remoteUniform.EndCornerRebar.Name);
                    section.Schema.Spacing = remoteUniform.EdgeRebarSpacing;
                    // Cover on the source becomes ClearCover on the schema.
                    section.Schema.ClearCover = remoteUniform.Cover;
                }
                section.Schema.Type = type;
                // A missing uniform material gives null rather than an exception.
                section.Material = materials.SingleOrDefault(e => e.Name == remoteUniform.Material?.Name);
                LanraRix.Models.UniformPier remote = new Models.UniformPier
                {
                    Section = section
                };
                result = remote;
            }
            return result;
        }

        /// <summary>
        /// Groups columns and meshes into walls, one per pier element. Each member is resolved by
        /// matching its UniqueName to the Name set in GetElement and GetMeshes. A final wall with
        /// no pier collects the meshes whose pier is not assigned. It is added even when empty, so
        /// the result always holds one more wall than there are pier elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Walls GetWalls(IEnumerable<PierElement> references, IEnumerable<LanraRix.Models.Column> columns,IEnumerable<LanraRix.Models.Mesh> meshes)
        {
            Walls result = new Walls();
            foreach(var reference in references)
            {
                var wall = new LanraRix.Models.Wall();
                wall.Pier.Name = reference.Name;
                // Single requires each listed member to appear exactly once among this story's
                // columns or meshes; a member not converted for this story throws.
                reference.Columns.ForEach(e => wall.Columns.Add(columns.Single(w => w.Name == e.UniqueName)));
                reference.Walls.ForEach(e => wall.Meshes.Add(meshes.Single(w => w.Name == e.UniqueName)));
                wall.PierOverwrite = GetPierOverwrite(reference.PierOverwrite);
                result.Add(wall);
            }
            var nonPierWall = new LanraRix.Models.Wall();
            // Meshes whose Pier reports IsAssign false go into this wall; a mesh with an assigned
            // pier ends up in a wall only where a pier element lists it.
            meshes.Where(e => !e.Pier.IsAssign).ToSet().ForEach(e => nonPierWall.Meshes.Add(e));
            result.Add(nonPierWall);
            return result;
        }

        /// <summary>
        /// Converts every node through GetJoint, tagging each joint with the given story.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Joints GetJoints(LanraRix.Models.Story story, IEnumerable<BuildingModel.Structure.Node> references)
        {
            LanraRix.Models.Joints result = new LanraRix.Models.Joints();
            references.ToSet().ForEach(reference => result.Add(GetJoint(story,reference)));
            return result;
        }
        /// <summary>
        /// Creates a joint at the node's coordinates with Joint.By, then attaches the story, unique
        /// name and label. The node must not be null, because its coordinates are read directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Joint GetJoint(LanraRix.Models.Story story, BuildingModel.Structure.Node reference)
        {
            var result = Joint.By(reference.LocX, reference.LocY, reference.LocZ);
            result.Story = story;
            result.Name = reference.UniqueName;
            result.Label = reference.Label;
            return result;
        }

        /// <summary>
        /// Builds any linear element type from a frame. Create&lt;T&gt; makes the instance, and the
        /// end joints come from NodeI and NodeJ, so From and To follow the source node order that
        /// GetBounds later matches exactly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private T GetElement<T>(LanraRix.Models.Story story, Frame reference) where T : LanraRix.Models.LinearElement
        {
            var result = Create<T>();
            result.From = GetJoint(story, reference.NodeI);
            result.To = GetJoint(story, reference.NodeJ);
            result.Story = story;
            result.Name = reference.UniqueName;
            result.Label = reference.Label;
            return result;
        }

        /// <summary>
        /// Converts each station's location and its analysis section, which is found by name in
        /// elementSections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.Stations GetStations(IEnumerable<BuildingModel.Structure.Station> references)
        {
            LanraRix.Models.Stations result = new Stations();
            foreach(var reference in references)
            {
                var section = GetElementSection(reference.AnalysisSection);
                var station = new Models.Station
                                    {
                                        Location=reference.Loc,
                                        Section = section,
                                    };
                result.Add(station);
            }
            return result;
        }

        /// <summary>
        /// Finds a converted element section by name alone. Single throws if the name is absent or
        /// shared, and a null reference throws when its Name is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.ElementSection GetElementSection(BuildingModel.Section.IFrameSection reference)
        {
            var section = elementSections.Single(e => e.Name == reference.Name);
            return section;
        }

        /// <summary>
        /// Finds a panel section by name and by the LanraRix type matching the source type, so
        /// sections of different kinds may share a name. An unrecognized source type returns null,
        /// while a recognized one missing from panelSections throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LanraRix.Models.PanelSection GetPanelSection(IAreaSection reference)
        {
            LanraRix.Models.PanelSection section = null;
            if (reference.Is<BuildingModel.Section.Slab>())
            {
                section = panelSections.Single(e => e.Name == reference.Name && e.Is<Models.Slab>()).As<Models.Slab>();
            }
            else if (reference.Is<SolidSlabDeck>())
            {
                section = panelSections.Single(e => e.Name == reference.Name && e.Is<Models.SolidDeck>()).As<Models.SolidDeck>();
            }
            else if (reference.Is<BuildingModel.Section.FilledDeck>())
            {
                section = panelSections.Single(e => e.Name == reference.Name && e.Is<Models.FilledDeck>()).As<Models.FilledDeck>();
            }
            else if (reference.Is<BuildingModel.Section.UnfilledDeck>())
            {
                section = panelSections.Single(e => e.Name == reference.Name && e.Is<Models.UnfilledDeck>()).As<Models.UnfilledDeck>();
            }
            else if (reference.Is<WallSlabSection>())
            {
                section = panelSections.Single(e => e.Name == reference.Name && e.Is<Models.WallSection>()).As<Models.WallSection>();
            }
            return section;
        }

    }
}
