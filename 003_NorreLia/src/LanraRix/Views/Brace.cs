/*
 * Draws a brace in structure mode as one cached line between its end joints, with extended data
 * taken from its section. A brace section can be a beam section or a column section. Column
 * sections can be rectangular or circular, and either shape can hold a rectangular or a circular
 * rebar schema. Column sections add design mode, cover, bar pattern, local-axis and check or
 * design flags to the fields that every plotted brace shares. Any other mode uses the base view's
 * entities.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using LanraRix.Models;
using LanraRix.Drawing;
using LanraRix.Geometry;
using LanraRix.Data;
using LanraRix.Application;
using static LanraRix.Extension;
using static LanraRix.Views.Extension;

namespace LanraRix.Views
{
    public class Brace : View
    {
        /// <summary>
        /// Filled on the first structure request and returned unchanged after that.
        /// </summary>
        private Entities structureEntities;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Entities GetEntities(DraftMode mode)
        {
            Entities result = base.GetEntities(mode);
            if (mode == DraftMode.Structure)
            {
                result = this.GetStructureEntities();
            }
            // In structure mode this is always the cached structure entities, not what the base
            // returned.
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Entities GetStructureEntities()
        {
            Entities result = structureEntities;
            if (result == null)
            {
                result = new Entities();

                Models.Brace model = Model.As<Models.Brace>();
                Line line = Helper.GetLine(model.From.ToPoint(), model.To.ToPoint());
                line.XData = XData.By(this.GetStructureXData(model));

                result.Add(line);

                structureEntities = result;
            }

            return result;
        }

        /// <summary>
        /// Any value a branch does not set keeps its empty or zero default. For example, a column
        /// section that is neither rectangular nor circular writes an empty shape and size, zero
        /// yield strengths and cover, and an empty design type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Record GetStructureXData(Models.Brace model)
        {
            Record result = new Record();
            short flag = 1;
            result.Add(Building.GetName("SAP"), flag);
            // A null primitive falls back to the first auto-select section. An empty list throws
            // InvalidOperationException.
            ElementSection section = model.Primitive != null ? model.Primitive : model.AutoSelectList.Sections.First();
            if (!section.Is<UnknownSection>() && !section.Is<NonprismaticSection>())
            {
                // Worked out for every plotted brace, but written only in the column branch as
                // LP_VN.
                Point angle = Helper.GetColumnLP(model.Assignments.LocalAxisAngle);

                string size = string.Empty;
                string shape = string.Empty;
                string designType = string.Empty;
                string pattern = string.Empty;

                double cover = 0d;
                // Read before the section type is checked, so every plotted section's material has
                // to be Concrete, or As throws.
                double fc = section.Material.As<Concrete>().Fc.ConvertToKgCm();
                double fyl = 0d;
                double fyt = 0d;
                double length = model.GetLength();

                if (model.HasAutoSelectList) result.Add(Building.GetName("AUTOSELECTLIST"), section.Name);

                // A beam section supplies the same shape, size, strengths and top and bottom
                // covers that the Beam view uses. It writes no column design keys.
                if (section.Is<BeamSection>())
                {
                    BeamSection beam = section.As<BeamSection>();
                    shape = Schema.Rectangular.Value;
                    size = $"{beam.Width.ToString()}X{beam.Depth.ToString()}";
                    fyl = beam.RebarSchema.Longitudenal.Fy.ConvertToKgCm();
                    fyt = beam.RebarSchema.Confinement.Fy.ConvertToKgCm();

                    result.Add(Building.GetName("COVER_TOP"), beam.RebarSchema.Cover.Top);
                    result.Add(Building.GetName("COVER_BOTTOM"), beam.RebarSchema.Cover.Bottom);
                }
                else if (section.Is<ColumnSection>())
                {
                    if (section.Is<ColumnRectangularSection>())
                    {
                        ColumnRectangularSection column = section.As<ColumnRectangularSection>();
                        ColumnRebarSchema sch = column.RebarSchema;
                        shape = Schema.Rectangular.Value;
                        size = $"{column.Width.ToString()}X{column.Depth.ToString()}";
                        designType = sch.Type.Value;
                        // Only the cover's Round value is written, as a single COVER key.
                        cover = sch.Cover.Round;

                        if (sch.Is<RectangularColumnRebarSchema>())
                        {
                            RectangularColumnRebarSchema extra = sch.As<RectangularColumnRebarSchema>();
                            fyl = extra.Edge.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                            fyt = extra.Confinement.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                            // For example, 4 bars in the 3 direction and 3 bars in the 2 direction
                            // give "RR-4-3".
                            pattern = $"RR-{extra.Bars3DirectionNumber.ToString()}-{extra.Bars2DirectionNumber.ToString()}";
                        }
                        else if (sch.Is<CircularColumnRebarSchema>())
                        {
                            CircularColumnRebarSchema extra = sch.As<CircularColumnRebarSchema>();
                            fyl = extra.Longitudenal.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                            fyt = extra.Confinement.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                            // For example, 8 bars give "SC-8".
                            pattern = $"SC-{extra.RebarsNumber.ToString()}";
                        }
                    }
                    else if (section.Is<ColumnCircularSection>())
                    {
                        ColumnCircularSection column = section.As<ColumnCircularSection>();
                        ColumnRebarSchema sch = column.RebarSchema;
                        double diameter = column.Diameter;
                        // A circular column writes its diameter twice, so a diameter of 50 gives
                        // "50X50".
                        size = $"{diameter.ToString()}X{diameter.ToString()}";
                        shape = Schema.Circular.Value;
                        designType = sch.Type.Value;
                        cover = sch.Cover.Round;

                        // A rectangular schema on a circular column sets the strengths but leaves
                        // the pattern empty.
                        if (sch.Is<RectangularColumnRebarSchema>())
                        {
                            RectangularColumnRebarSchema extra = sch.As<RectangularColumnRebarSchema>();
                            fyl = extra.Edge.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                            fyt = extra.Confinement.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                        }
                        else if (sch.Is<CircularColumnRebarSchema>())
                        {
                            CircularColumnRebarSchema extra = sch.As<CircularColumnRebarSchema>();
                            fyl = extra.Longitudenal.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                            fyt = extra.Confinement.Section.As<RebarCircularSection>().Material.As<RebarMaterial>().Fy.ConvertToKgCm();
                            pattern = $"CC-{extra.RebarsNumber.ToString()}";
                        }
                    }

                    // The design type is part of the key name itself, so an empty design type
                    // produces a key ending in "DESIGN_MODE_".
                    result.Add(Building.GetName($"DESIGN_MODE_{designType}"), designType);
                    result.Add(Building.GetName("COVER"), cover);
                    result.Add(Building.GetName("PATTERN"), pattern);
                    result.Add(Building.GetName("LP_VN"), angle);

                    // Exactly one of CHECK or DESIGN is written. Any design type other than Check,
                    // including an empty one, gets DESIGN.
                    if (designType == DesignType.Check.Value) result.Add(Building.GetName("CHECK"), "1");
                    else result.Add(Building.GetName("DESIGN"), "1");
                }
                // These fields are written for every plotted section, beam or column, after any
                // branch-specific keys.
                result.Add(Building.GetName("SEC_SHAPE"), shape);
                result.Add(Building.GetName("FC"), fc);
                result.Add(Building.GetName("Fys"), fyt);
                result.Add(Building.GetName("Fy"), fyl);
                result.Add(Building.GetName("SIZE_LEN"), length);
                result.Add(Building.GetName("SIZE_BH"), size);
                result.Add(Building.GetName("FR_SECIDI"), section.Name);
                result.Add(Building.GetName("FR_BRACE"), "BRACE");
                result.Add(Building.GetName("FR_STORY"), model.Story.Name);
                result.Add(Building.GetName("FR_ID"), model.Label);
            }
            else 
            {
                // Unknown and nonprismatic sections get only SAP, AUTOSELECTLIST when it applies,
                // and this NOPLOT marker.
                result.Add(Building.GetName("NOPLOT"), flag);
            }

            return result;
        }
    }
}
