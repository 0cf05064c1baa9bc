/*
 * Builds and caches the drawing entities that show a panel in structure mode: a red flat outline
 * through the surface joints, plus an optional sign block rotated by the surface's local axis
 * angle and moved to the joints' centroid. Each entity carries an extended-data record built from
 * the panel's section, material and load assignments. GetEntities swaps in the cached set for
 * DraftMode.Structure, and the set is built once on first request. SetEntitiesHandles must run
 * after that build, once the entities have handles, to cross-link the sign, the flat and the bound
 * entities by handle.
 */
using System.Linq;
using LanraRix.Data;
using LanraRix.Drawing;
using LanraRix.Geometry;
using CA = LanraRix.Application;
using DE = LanraRix.Data;
using GR = LanraRix.Geometry;
using RS = System.Runtime.CompilerServices;
using VC = LanraRix.Geometry.Vector;

namespace LanraRix.Views
{
    /// <summary>
    /// Panel view whose structure-mode entities come from the panel model rather than from the base
    /// view.
    /// </summary>
    public class Panel : View
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Drawing.Block sign;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Drawing.Entities bounds;
        /// <summary>
        /// Cache for the structure-mode entities. It stays null until GetStructureEntities first
        /// builds it, and SetEntitiesHandles reads it directly.
        /// </summary>
        private Drawing.Entities structureEntities;

        [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
        public Panel()
        {
            bounds = new Drawing.Entities();
            // Null marks the cache as not yet built.
            structureEntities = null;
        }
        
        /// <summary>
        /// The base entities are still requested for every mode but are discarded when the mode is
        /// Structure.
        /// </summary>
        [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
        public override Drawing.Entities GetEntities( DraftMode mode )
        {
            var entities = base.GetEntities( mode );
            if( mode == DraftMode.Structure )
            {
                entities = GetStructureEntities();
            }
            return entities;
        }

        public Drawing.Block Sign
        {
            [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
            get
            {
                return sign;
            }
            [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
            set
            {
                sign = value;
            }
        }

        public Drawing.Entities Bounds
        {
            [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
            get
            {
                return bounds;
            }
            [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
            private set
            {
                bounds = value;
            }
        }

        /// <summary>
        /// Returns the cached set when there is one, so the sign is transformed only on the first
        /// build and not again on later calls.
        /// </summary>
        [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
        private Drawing.Entities GetStructureEntities()
        {
            var entities = structureEntities;
            if( entities == null )
            {
                entities = new Drawing.Entities();
                var model = Model.As<Models.Panel>();
                // The centroid of the joint points is the anchor for the sign block.
                var points = model.Surface.Joints.Select( e => e.ToPoint() ).ToSet();
                var centroid = points.GetCentroid();
                // The sign is optional. Without it, the set holds only the flat outline.
                if( Sign != null )
                {
                    var angle = model.Surface.Assignments.LocalAxisAngle;
                    // Rotation about the Z axis through the origin happens before the move, so the
                    // sign turns about its own insertion point. Reversing the two transforms would
                    // swing it around the world origin instead.
                    var rotation = GR.Matrix.Rotation( angle.ToRadian(), new VC( 0, 0, 1 ), GR.Point.Origin );
                    Sign.Transform( rotation );
                    var translation = GR.Matrix.Displacement( new VC( centroid.X, centroid.Y, centroid.Z ) );
                    Sign.Transform( translation );
                    Sign.XData = CA.XData.By( GetSignXData( model ) );
                    Sign.Color = Drawing.Colors.Red;
                    entities.Add( Sign );
                }
                // The flat outline is always added, so the finished set holds the sign, when
                // present, followed by exactly one Flat, which SetEntitiesHandles relies on.
                var flat = points.ToFlat( true );
                flat.Color = Drawing.Colors.Red;
                flat.XData = CA.XData.By( GetFloorXData( model ) );
                entities.Add( flat );
                structureEntities = entities;
            }
            return entities;
        }

        /// <summary>
        /// Builds the floor's extended data. For a WallSection it returns an empty record.
        /// Otherwise it writes section properties by section kind, then one entry per load category
        /// that has values, then the floor type and section name.
        /// </summary>
        [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
        private DE.Record GetFloorXData(Models.Panel model)
        {
            var record = new DE.Record();
            var secction = model.Section;
            if( !secction.Is<Models.WallSection>() )
            {
                var deadLoads = new DE.Set<double>();
                var liveLoads = new DE.Set<double>();
                var otherLoads = new DE.Set<double>();
                var reducibleLoads = new DE.Set<double>();
                var superDeadLoads = new DE.Set<double>();
                var snowLoads = new DE.Set<double>();
                var seismicLoads = new DE.Set<double>();
                var thickness = secction.Thickness;
                // Set to DECK or SLAB below. A section that is neither keeps its initial value.
                var boundaryType = string.Empty;
                var section = secction.Name;
                if( secction.Is<Models.Deck>() )
                {
                    boundaryType = "DECK";
                    record.Add( Building.GetName( "JST_BOUNDARY" ), "1" );
                    var angle = model.Surface.Assignments.LocalAxisAngle;
                    record.Add( Building.GetName( "JST_ANGLE" ), angle );
                    // An unfilled deck gets only its type. The concrete strengths and slab depth
                    // are written for other decks only.
                    if( secction.Is<Models.UnfilledDeck>() )
                    {
                        record.Add( Building.GetName( "DECK_TYPE" ), "UNFILLED" );
                    }
                    else
                    {
                        // The deck's material is cast to Concrete here without the Is check that
                        // the slab branch makes first.
                        var sw = secction.Material.As<Models.Concrete>().SpecificWeight;
                        var fc = secction.Material.As<Models.Concrete>().Fc;
                        double fy = 0;
                        double fys = 0;
                        // Both reinforcement entries must be present for their Fy values to be
                        // used. If either is missing, both strengths fall back to 40e6.
                        if( secction.Longitudenal != null && secction.Confinement != null )
                        {
                            fy = secction.Longitudenal.Fy;
                            fys = secction.Confinement.Fy;
                        }
                        else
                        {
                            fy = 40e6;
                            fys = 40e6;
                        }
                        // A filled deck also writes its rib geometry and deck unit weight. A deck
                        // that is neither filled nor solid gets no DECK_TYPE but still gets the
                        // depth and strength entries.
                        if( secction.Is<Models.FilledDeck>() )
                        {
                            record.Add( Building.GetName( "DECK_TYPE" ), "FILLED" );
                            var deck = secction.As<Models.FilledDeck>();
                            var ribDepth = deck.Rib.Depth;
                            var ribWidth = deck.Rib.TopWidth;
                            var ribSpacing = deck.Rib.Spacing;
                            var unitWeigt = deck.Deck.UnitWeight;
                            record.Add( Building.GetName( "DECK_RIBDEPTH" ), ribDepth );
                            record.Add( Building.GetName( "DECK_RIBWIDTH" ), ribWidth );
                            record.Add( Building.GetName( "DECK_RIBSPACING" ), ribSpacing );
                            record.Add( Building.GetName( "DECK_WEIGHT" ), unitWeigt );
                        }
                        else
                        if( secction.Is<Models.SolidDeck>() )
                        {
                            record.Add( Building.GetName( "DECK_TYPE" ), "SOLID" );
                        }
                        record.Add( Building.GetName( "DECK_SLABDEPTH" ), thickness );
                        record.Add( Building.GetName( "FLOOR_W" ), sw );
                        record.Add( Building.GetName( "FLOOR_FC" ), fc );
                        record.Add( Building.GetName( "FLOOR_FY" ), fy );
                        record.Add( Building.GetName( "FLOOR_FYS" ), fys );
                    }
                }
                else
                if( secction.Is<Models.Slab>() )
                {
                    // The strength and weight entries are written only for concrete slabs. The
                    // slab boundary flag and depth are written for any slab material.
                    if( secction.Material.Is<Models.Concrete>() )
                    {
                        var fc = secction.Material.As<Models.Concrete>().Fc;
                        var sw = secction.Material.SpecificWeight;
                        record.Add( Building.GetName( "FLOOR_FC" ), fc );
                        record.Add( Building.GetName( "FLOOR_W" ), sw );
                        double fy = 0;
                        double fys = 0;
                        if( secction.Longitudenal != null && secction.Confinement != null )
                        {
                            fy = secction.Longitudenal.Fy;
                            fys = secction.Confinement.Fy;
                        }
                        else
                        {
                            fy = 40e6;
                            fys = 40e6;
                        }
                        record.Add( Building.GetName( "FLOOR_FY" ), fy );
                        record.Add( Building.GetName( "FLOOR_FYS" ), fys );
                    }
                    boundaryType = "SLAB";
                    record.Add( Building.GetName( "SLB_BOUNDARY" ), "1" );
                    record.Add( Building.GetName( "SLAB_SLABDEPTH" ), thickness );
                }
                // Each category below gathers values from the direct load assignments and, when a
                // load set is assigned, from its entries too, whose keys are the loads. A
                // category's entry is added only if it collected at least one value.
                var loads = model.Surface.Assignments.Loads;
                var loadSet = model.Surface.Assignments.LoadSet;
                loads.Where( e => e.Load.LoadType == Models.LoadType.Dead ).ToSet().ForEach( e => deadLoads.Add( e.Value ) );
                if( loadSet != null )
                {
                    loadSet.LoadSet.Where( e => e.Key.LoadType == Models.LoadType.Dead ).ToSet().ForEach( e => deadLoads.Add( e.Value ) );
                }
                if( deadLoads.Count != 0 ) record.Add( Building.GetName( "FLOOR_LOAD_DEAD" ), deadLoads );
                // Roof live loads are counted together with live loads under the same key.
                loads.Where( e => e.Load.LoadType == Models.LoadType.Live || e.Load.LoadType == Models.LoadType.Rooflive ).ToSet().ForEach( e => liveLoads.Add( e.Value ) );
                if( loadSet != null )
                {
                    loadSet.LoadSet.Where( e => e.Key.LoadType == Models.LoadType.Live || e.Key.LoadType == Models.LoadType.Rooflive ).ToSet().ForEach( e => liveLoads.Add( e.Value ) );
                }
                if( liveLoads.Count != 0 ) record.Add( Building.GetName( "FLOOR_LOAD_LIVE" ), liveLoads );
                loads.Where( e => e.Load.LoadType == Models.LoadType.Other ).ToSet().ForEach( e => otherLoads.Add( e.Value ) );
                if( loadSet != null )
                {
                    loadSet.LoadSet.Where( e => e.Key.LoadType == Models.LoadType.Other ).ToSet().ForEach( e => otherLoads.Add( e.Value ) );
                }
                if( otherLoads.Count != 0 ) record.Add( Building.GetName( "FLOOR_LOAD_OTHER" ), otherLoads );
                loads.Where( e => e.Load.LoadType == Models.LoadType.Reduciblelive ).ToSet().ForEach( e => reducibleLoads.Add( e.Value ) );
                if( loadSet != null )
                {
                    loadSet.LoadSet.Where( e => e.Key.LoadType == Models.LoadType.Reduciblelive ).ToSet().ForEach( e => reducibleLoads.Add( e.Value ) );
                }
                if( reducibleLoads.Count != 0 ) record.Add( Building.GetName( "FLOOR_LOAD_REDUCELIVE" ), reducibleLoads );
                loads.Where( e => e.Load.LoadType == Models.LoadType.Superimposed ).ToSet().ForEach( e => superDeadLoads.Add( e.Value ) );
                if( loadSet != null )
                {
                    loadSet.LoadSet.Where( e => e.Key.LoadType == Models.LoadType.Superimposed ).ToSet().ForEach( e => superDeadLoads.Add( e.Value ) );
                }
                if( superDeadLoads.Count != 0 ) record.Add( Building.GetName( "FLOOR_LOAD_SUPERDEAD" ), superDeadLoads );
                loads.Where( e => e.Load.LoadType == Models.LoadType.Snow ).ToSet().ForEach( e => snowLoads.Add( e.Value ) );
                if( loadSet != null )
                {
                    loadSet.LoadSet.Where( e => e.Key.LoadType == Models.LoadType.Snow ).ToSet().ForEach( e => snowLoads.Add( e.Value ) );
                }
                if( snowLoads.Count != 0 ) record.Add( Building.GetName( "FLOOR_LOAD_SNOW" ), snowLoads );
                // Only seismic loads whose load is of type None are collected.
                loads.Where( e => e.Load.Is<Models.None>() && e.Load.LoadType == Models.LoadType.Seismic ).ToSet().ForEach( e => seismicLoads.Add( e.Value ) );
                if( loadSet != null )
                {
                    loadSet.LoadSet.Where( e => e.Key.Is<Models.None>() && e.Key.LoadType == Models.LoadType.Seismic ).ToSet().ForEach( e => seismicLoads.Add( e.Value ) );
                }
                if( seismicLoads.Count != 0 ) record.Add( Building.GetName( "FLOOR_LOAD_SEISMIC" ), seismicLoads );
                record.Add( Building.GetName( "FLOOR_TYPE" ), boundaryType );
                record.Add( Building.GetName( "FLOOR_SECNAME" ), section );
            }
            return record;
        }

        /// <summary>
        /// Builds the sign's extended data: a JST or SLB flag by section kind, plus one live-load
        /// entry.
        /// </summary>
        [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
        private DE.Record GetSignXData(Models.Panel panel)
        {
            var record = new DE.Record();
            var section = panel.Section;
            if( section.Is<Models.Deck>() ) record.Add( Building.GetName( "JST" ), "1" );
            else
            if( section.Is<Models.Slab>() ) record.Add( Building.GetName( "SLB" ), "1" );
            var loads = panel.Surface.Assignments.Loads;
            var loadSet = panel.Surface.Assignments.LoadSet;
            var liveLoads = new DE.Set<double>();
            loads.Where( e => e.Load.LoadType == Models.LoadType.Live || e.Load.LoadType == Models.LoadType.Rooflive ).ToSet().ForEach( e => liveLoads.Add( e.Value ) );
            // From the load set, only Live entries whose upper-cased name equals the Live type's
            // value qualify. Roof live is excluded here, unlike in the floor data.
            var loadSetLL = loadSet != null ? loadSet.LoadSet.Where( e => e.Key.LoadType == Models.LoadType.Live && e.Key.Name.ToUpper() == Models.LoadType.Live.Value ).ToCouple() : null;
            // Direct live and roof-live loads win. The load set is consulted only when there are
            // none, and then only its first qualifying value is written, as a single value rather
            // than a set.
            if( liveLoads.Count != 0 ) record.Add( Building.GetName( "LL" ), liveLoads );
            else
            if( loadSetLL != null && loadSetLL.Count != 0 ) record.Add( Building.GetName( "LL" ), loadSetLL.First().Value );
            return record;
        }

        /// <summary>
        /// Requires GetStructureEntities to have run first, since structureEntities must be
        /// non-null, and expects the entities to have Ids with handles. Single throws unless the
        /// set holds exactly one Flat.
        /// </summary>
        [RS.MethodImpl(RS.MethodImplOptions.NoInlining)]
        public void SetEntitiesHandles()
        {
            var structure = structureEntities.Single( e => e.Is<Drawing.Flat>() );
            var panelHandle = structure.Id.Handle;
            var boundsHandles = new CA.Handles();
            // Collects the handles of every bound entity so the sign can reference them.
            Bounds.ForEach( e => boundsHandles.Add( e.Id.Handle ) );
            if( Sign != null )
            {
                var signHandle = Sign.Id.Handle;
                Sign.Edit<Drawing.Block>( s =>
                {
                    // FR_EL is written only when there is at least one bound. FLOOR_HANDLE is
                    // always written, pointing the sign at the flat outline.
                    if( boundsHandles.Count != 0 )
                    {
                        s.XData[Building.GetName( "FR_EL" )] = boundsHandles;
                    }
                    s.XData[Building.GetName( "FLOOR_HANDLE" )] = panelHandle;
                } );
                var panel = Model.As<Models.Panel>();
                var signXDataKey = string.Empty;
                // Picks the key under which the flat stores the sign's handle, linking the two
                // entities in both directions. For a section that is neither slab nor deck, the
                // key keeps its initial value.
                if( panel.Section.Is<Models.Slab>() ) signXDataKey = "SLB_handle";
                if( panel.Section.Is<Models.Deck>() ) signXDataKey = "JST_handle";
                structure.Edit<Drawing.Entity>( s => s.XData[Building.GetName( signXDataKey )] = signHandle );
            }
        }
    }
}
