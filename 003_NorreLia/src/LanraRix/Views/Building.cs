/*
 * Supplies the xdata key names for building data written to drawing entities. Every key, fixed or
 * built from a pier or spandrel name, comes from passing an alias through GetName, which hands it
 * to Software.GetName. Fixed and per-name keys therefore get the same treatment. Column.cs builds
 * its record keys through the same GetName, so the same alias gives the same key on both sides.
 * All members are static, so callers never need a Building instance.
 */
using System.Collections.Generic;
using LanraRix.Data;
using LanraRix.Application;
using LanraRix.Models;
using LanraRix.Geometry;

namespace LanraRix.Views
{
    /// <summary>
    /// A view with no instance state of its own; the key helpers below are static and called
    /// directly, for example from Column.cs.
    /// </summary>
    public class Building : View
    {
        /// <summary>
        ///  Constructor
        /// </summary>
        public Building() => Initialize();

        /// <summary>
        /// Initialize
        /// </summary>
        void Initialize() { }

        /// <summary>
        /// Returns the keys of xdata.
        /// </summary>
        public static Set<string> XDataKeys()
        {
            // The list is built from literal aliases rather than from XDataConsts. Pier and
            // spandrel keys are left out because they depend on names; XDataKeysOfPiers and
            // XDataKeysOfSpandrels build those.
            var result = new Set<string>();

            result.Add(GetName("Drawings"));
            result.Add(GetName("JNT_ID"));
            result.Add(GetName("SAP"));
            result.Add(GetName("NODESIGN"));
            result.Add(GetName("JST"));
            result.Add(GetName("SEC_OFFSETI"));
            result.Add(GetName("SEC_OFFSETJ"));
            result.Add(GetName("SEC_CARDINALPT"));
            result.Add(GetName("SEC_SHAPE"));
            result.Add(GetName("FC"));
            result.Add(GetName("Fy"));
            result.Add(GetName("Fys"));
            result.Add(GetName("COVER_TOP"));
            result.Add(GetName("COVER_BOTTOM"));
            result.Add(GetName("SIZE_LEN"));
            result.Add(GetName("SIZE_BH"));
            result.Add(GetName("FR_SECIDI"));
            result.Add(GetName("FR_BEAM"));
            result.Add(GetName("FR_STORY"));
            result.Add(GetName("FR_ID"));
            result.Add(GetName("CONCRETE"));
            result.Add(GetName("LP_VN"));
            result.Add(GetName("FR_COLUMN"));
            // Both mode keys are listed because Column.cs forms its mode key by appending the
            // section's mode value to DESIGN_MODE_, so either value can turn up on a column.
            result.Add(GetName("DESIGN_MODE_CHECK"));
            result.Add(GetName("DESIGN_MODE_DESIGN"));
            result.Add(GetName("DESIGN"));
            result.Add(GetName("CHECK"));
            result.Add(GetName("COVER"));
            result.Add(GetName("PATTERN"));
            result.Add(GetName("AUTOSELECTLIST"));
            result.Add(GetName("FR_BRACE"));
            result.Add(GetName("NOPLOT"));
            result.Add(GetName("SLB_BOUNDARY"));
            result.Add(GetName("FLOOR_HANDLE"));
            result.Add(GetName("SLB"));
            result.Add(GetName("SLAB_SLABDEPTH"));
            result.Add(GetName("LL"));
            result.Add(GetName("FLOOR_TYPE"));
            result.Add(GetName("FLOOR_SECNAME"));
            result.Add(GetName("FLOOR_W"));
            result.Add(GetName("FLOOR_FC"));
            result.Add(GetName("FLOOR_FY"));
            result.Add(GetName("FLOOR_FYS"));
            result.Add(GetName("FLOOR_LOAD_DEAD"));
            result.Add(GetName("FLOOR_LOAD_LIVE"));
            result.Add(GetName("FLOOR_LOAD_REDUCELIVE"));
            result.Add(GetName("FLOOR_LOAD_ROOFLIVE"));
            result.Add(GetName("FLOOR_LOAD_SUPERDEAD"));
            result.Add(GetName("FLOOR_LOAD_SNOW"));
            result.Add(GetName("FLOOR_LOAD_OTHER"));
            result.Add(GetName("FLOOR_LOAD_SEISMIC"));
            result.Add(GetName("SLB_handle"));
            result.Add(GetName("DECK_TYPE"));
            result.Add(GetName("JST_BOUNDARY"));
            result.Add(GetName("FR_EL"));
            result.Add(GetName("DECK_SLABDEPTH"));
            result.Add(GetName("DECK_RIBDEPTH"));
            result.Add(GetName("DECK_RIBWIDTH"));
            result.Add(GetName("DECK_RIBSPACING"));
            result.Add(GetName("DECK_WEIGHT"));
            result.Add(GetName("JST_ANGLE"));
            result.Add(GetName("JST_handle"));
            result.Add(GetName("WALL_STORY"));
            result.Add(GetName("WALL_PIER"));
            result.Add(GetName("WALL"));
            result.Add(GetName("WALL_CENTCOORD"));
            result.Add(GetName("WALL_SECIDI"));
            result.Add(GetName("WALL_HEIGHT"));
            result.Add(GetName("WALL_THICKNESS"));
            result.Add(GetName("WALL_ID"));
            result.Add(GetName("WALL_PIERTYPE"));
            result.Add(GetName("WALL_CLEARCOVER"));
            result.Add(GetName("WALL_ENDCORNERBAR"));
            result.Add(GetName("WALL_EDGESPACING"));
            result.Add(GetName("WALL_EDGEBAR"));
            result.Add(GetName("WALL_SECBOT"));
            result.Add(GetName("WALL_SECTOP"));
            result.Add(GetName("WALL_SPANDREL"));

            return result;
        }

        /// <summary>
        /// Returns the keys of xdata of piers.
        /// </summary>
        public static Set<string> XDataKeysOfPiers(IEnumerable<string> piers)
        {
            var result = new Set<string>();

            // Each pier name becomes one key through XDataKeysOfPier. For example, piers P1 and P2
            // give GetName("PIER_P1") and GetName("PIER_P2").
            piers.ToSet().ForEach(e => result.Add(XDataKeysOfPier(e)));

            return result;
        }

        /// <summary>
        /// Returns the key of xdata of a pier.
        /// </summary>
        public static string XDataKeysOfPier(string pier)
        {
            // The PIER_ prefix is added before GetName, which gives the same key Column.cs writes
            // for a column whose pier is assigned.
            var result = GetName("PIER_" + pier);

            return result;
        }

        /// <summary>
        /// Returns the keys of xdata of spandrels.
        /// </summary>
        public static Set<string> XDataKeysOfSpandrels(IEnumerable<string> spandrels)
        {
            var result = new Set<string>();

            // Same pattern as the pier keys but with a SPANDREL_ prefix, so S3 gives
            // GetName("SPANDREL_S3").
            spandrels.ToSet().ForEach(e => result.Add(XDataKeysOfSpandrel(e)));

            return result;
        }

        /// <summary>
        /// Returns the key of xdata of a spandrel.
        /// </summary>
        public static string XDataKeysOfSpandrel(string spandrel)
        {
            var result = GetName("SPANDREL_" + spandrel);

            return result;
        }

        /// <summary>
        /// Returns an alias name with a prefix and no spaces.
        /// </summary>
        public static string GetName(string alias) => Software.GetName(alias);
    }
}
