/*
 * Turns a column model into structure drawing output. In Structure mode the view yields one line
 * from the column's From point to its To point, and the line carries an xdata record describing
 * the column. GetStructureXData picks the column's section and derives shape, size, rebar pattern,
 * cover, strengths and local-axis direction from it, writing each under a key made by
 * Building.GetName. Columns with an unknown or nonprismatic section are marked NOPLOT instead. The
 * model is read through the Controller inherited from View, so a controller must be set before
 * entities are requested.
 */
using System.Linq;
using LanraRix.Application;
using LanraRix.Data;
using LanraRix.Geometry;
using LanraRix.Geometry.Space3D;
using LanraRix.Drawing;
using LanraRix.Models;
using SM = LanraRix.Models;

namespace LanraRix.Views
{
    public class Column : View
    {
        public Column() => Initialize();

        void Initialize() { structureEntities = null; }

        /// <summary>
        /// GetStructureEntities returns this field as is when it is non-null and otherwise builds a
        /// new collection; Initialize starts it at null.
        /// </summary>
        Entities structureEntities;

        public override Entities GetEntities(DraftMode mode)
        {
            // The base View returns an empty collection. Structure mode replaces that result, and
            // every other mode keeps the empty one.
            var result = base.GetEntities(mode);

            if (mode == DraftMode.Structure) result = GetStructureEntities();

            return result;
        }

        private Entities GetStructureEntities()
        {
            var result = structureEntities;

            if (result == null)
            {
                // Each column produces exactly one line entity.
                result = new Entities();

                var model = Model.As<SM.Column>();                
                // The endpoints are the model's From and To converted with ToPoint, and the line's
                // xdata is wrapped with XData.By.
                var line = Helper.GetLine(model.From.ToPoint(), model.To.ToPoint());
                line.XData = XData.By(GetStructureXData(model));
                result.Add(line);
            }

            return result;
        }

        /// <summary>
        /// Returns xdata for structure.
        /// </summary>
        private Record GetStructureXData(Models.Column model)
        {
            var result = new Record();
            // Flags are stored as a short 1, while CHECK and DESIGN further down are stored as the
            // string "1".
            var one = (short)1;

            result.Add(Building.GetName("SAP"), one);

            // NODESIGN is written before the section test, so it also appears on columns that end
            // up marked NOPLOT.
            if (model.DesignProcedure == DesignProcedure.NoDesign)
                result.Add(Building.GetName("NODESIGN"), one);

            // Uses the assigned primitive section if there is one, otherwise the first auto-select
            // section, so that list must be non-empty when no primitive is set.
            var section = model.Primitive != null ? model.Primitive : model.AutoSelectList.Sections.First();

            if (section.Is<UnknownSection>() == false && section.Is<NonprismaticSection>() == false)
            {
                // Local-axis direction from the assignment angle; for example, an angle of 0 gives
                // (0, 1, 0).
                var lp            = Helper.GetColumnLP(model.Assignments.LocalAxisAngle);
                // These defaults stay in the record when the section is neither rectangular nor
                // circular, or when its schema matches neither rebar type.
                var shape         = string.Empty;
                var type          = string.Empty;
                var designMode    = string.Empty;
                var pattern       = string.Empty;
                var cover         = 0.0;
                // FC, Fy and Fys are all converted with ConvertToKgCm, so the record holds them in
                // one unit.
                var fc            = section.Material.As<Concrete>().Fc.ConvertToKgCm();
                var fy            = 0.0;
                var fys           = 0.0;
                var length        = model.GetLength();

                // With an auto-select list, the chosen section's name is written here as well as
                // under FR_SECIDI.
                if(model.HasAutoSelectList)
                    result.Add(Building.GetName("AUTOSELECTLIST"), section.Name);

                if(section.Is<ColumnRectangularSection>())
                {
                    var rectangular = section.As<ColumnRectangularSection>();
                    var schema = rectangular.RebarSchema;

                    shape = SM.Schema.Rectangular.Value;
                    // Size text is width then depth, so a width of 40 and a depth of 60 give
                    // "40X60".
                    type = rectangular.Width.ToString() + "X" + rectangular.Depth.ToString();
                    designMode = schema.Type.Value;
                    cover = schema.Cover.Round;

                    if (schema.Is<RectangularColumnRebarSchema>())
                    {
                        var rect = schema.As<RectangularColumnRebarSchema>();
                        // Fy comes from the edge bars and Fys from the confinement bars.
                        fy = rect.Edge.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                        fys = rect.Confinement.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                        // Bars in direction 3 come first, so 4 and 3 give "RR-4-3".
                        pattern = "RR-" + rect.Bars3DirectionNumber.ToString() + "-" + rect.Bars2DirectionNumber.ToString();
                    }
                    else if (schema.Is<CircularColumnRebarSchema>())
                    {
                        var circ = schema.As<CircularColumnRebarSchema>();
                        fy = circ.Longitudenal.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                        fys = circ.Confinement.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                        // A circular rebar schema with 8 bars gives "SC-8".
                        pattern = "SC-" + circ.RebarsNumber.ToString();
                    }
                }
                else if (section.Is<ColumnCircularSection>())
                {
                    var circular = section.As<ColumnCircularSection>();
                    var schema = circular.RebarSchema;
                    var diameter = circular.Diameter;

                    // A circular size repeats the diameter, so 50 gives "50X50".
                    type = diameter.ToString() + "X" + diameter.ToString();
                    shape = SM.Schema.Circular.Value;
                    designMode = schema.Type.Value;
                    cover = schema.Cover.Round;

                    if (schema.Is<RectangularColumnRebarSchema>())
                    {
                        // A rectangular rebar schema on a circular column sets the strengths only,
                        // and the pattern stays empty.
                        var rect = schema.As<RectangularColumnRebarSchema>();
                        fy = rect.Edge.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                        fys = rect.Confinement.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                    }
                    else if (schema.Is<CircularColumnRebarSchema>())
                    {
                        var circ = schema.As<CircularColumnRebarSchema>();
                        fy = circ.Longitudenal.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                        fys = circ.Confinement.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                        // Same bar-count format with a CC prefix, for example "CC-8".
                        pattern = "CC-" + circ.RebarsNumber.ToString();
                    }
                }

                result.Add(Building.GetName("SEC_SHAPE"), shape);
                // The mode value becomes both the key suffix and the stored value, so a value of
                // CHECK gives the DESIGN_MODE_CHECK key listed in Building.XDataKeys.
                result.Add(Building.GetName("DESIGN_MODE_" + designMode), designMode);
                result.Add(Building.GetName("COVER"), cover);
                result.Add(Building.GetName("PATTERN"), pattern);
                result.Add(Building.GetName("LP_VN"), lp);
                result.Add(Building.GetName("FC"), fc);
                result.Add(Building.GetName("Fys"), fys);
                result.Add(Building.GetName("Fy"), fy);
                result.Add(Building.GetName("SIZE_LEN"), length);
                result.Add(Building.GetName("SIZE_BH"), type);
                result.Add(Building.GetName("FR_SECIDI"), section.Name);
                // FR_COLUMN stores the raw COLUMN constant, not a GetName result.
                result.Add(Building.GetName("FR_COLUMN"), XDataConsts.COLUMN);
                result.Add(Building.GetName("FR_STORY"), model.Story.Name);
                result.Add(Building.GetName("FR_ID"), model.Label);

                // This key matches Building.XDataKeysOfPier for the same pier name.
                if (model.Pier.IsAssign)
                    result.Add(Building.GetName("PIER_" + model.Pier.Name), one);

                // Exactly one of CHECK or DESIGN is written, and any mode other than the check
                // value counts as DESIGN.
                if (designMode == DesignType.Check.Value) result.Add(Building.GetName("CHECK"), "1");
                else result.Add(Building.GetName("DESIGN"), "1");
            }
            else
            {
                // Don't plot it on the drawing because the section is unknown or nonprismatic.
                result.Add(Building.GetName(XDataConsts.NOPLOT), one);
            }

            return result;
        }
    }
}
