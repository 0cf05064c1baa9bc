/*
 * Draws a beam in structure mode as one line between its end joints. The line carries extended
 * data built from the beam model, with each key formed by Building.GetName. The entities are built
 * on the first structure request and cached; any other mode gets the base view's entities. Unknown
 * and nonprismatic sections are marked NOPLOT instead of being given section data.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using LanraRix.Models;
using LanraRix.Drawing;
using LanraRix.Data;
using LanraRix.Geometry;
using LanraRix.Application;
using static LanraRix.Extension;
using static LanraRix.Views.Extension;

namespace LanraRix.Views
{
    public class Beam : View
    {
        /// <summary>
        /// Stays null until the first structure request. After that the same entities are returned,
        /// even if the model changes.
        /// </summary>
        private Entities structureEntities;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Entities GetEntities(DraftMode mode)
        {
            // The base is called in every mode, and in structure mode its result is thrown away.
            Entities result = base.GetEntities(mode);
            if (mode == DraftMode.Structure)
            {
                result = this.GetStructureEntities();
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Entities GetStructureEntities()
        {
            Entities result = structureEntities;
            if (result == null)
            {
                result = new Entities();

                Models.Beam model = Model.As<Models.Beam>();
                Line line = Helper.GetLine(model.From.ToPoint(), model.To.ToPoint());
                line.XData = XData.By(this.GetStructureXData(model));

                result.Add(line);

                structureEntities = result;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Record GetStructureXData(Models.Beam model)
        {
            Record result = new Record();
            // A short value of 1 serves as the marker value for the SAP, NODESIGN and NOPLOT keys.
            short flag = 1;
            result.Add(Building.GetName("SAP"), flag);
            if (model.DesignProcedure.Value == DesignProcedure.NoDesign.Value) result.Add(Building.GetName("NODESIGN"), flag);
            // Without a primitive section, the first entry of the auto-select list is used. First
            // throws InvalidOperationException when that list is empty.
            ElementSection section = model.Primitive != null ? model.Primitive : model.AutoSelectList.Sections.First();

            if (!section.Is<UnknownSection>() && !section.Is<NonprismaticSection>())
            {
                // This hard cast throws InvalidCastException for any section that is not a
                // BeamSection. A section that gets past it is a BeamSection, so shape becomes
                // rectangular.
                BeamSection s = section.As<BeamSection>();

                string shape = string.Empty;
                if (s.Is<BeamSection>()) shape = Schema.Rectangular.Value;

                result.Add(Building.GetName("SEC_SHAPE"), shape);

                if (model.HasAutoSelectList) result.Add(Building.GetName("AUTOSELECTLIST"), section.Name);

                // The material must be Concrete, or the cast throws. All three strengths pass
                // through ConvertToKgCm.
                double fc = s.Material.As<Concrete>().Fc.ConvertToKgCm();
                double fyl = s.RebarSchema.Longitudenal.Fy.ConvertToKgCm();
                double fyt = s.RebarSchema.Confinement.Fy.ConvertToKgCm();

                result.Add(Building.GetName("FC"), fc);
                // Fys takes the confinement (transverse) strength and Fy takes the longitudinal
                // one.
                result.Add(Building.GetName("Fys"), fyt);
                result.Add(Building.GetName("Fy"), fyl);

                result.Add(Building.GetName("COVER_TOP"), s.RebarSchema.Cover.Top);
                result.Add(Building.GetName("COVER_BOTTOM"), s.RebarSchema.Cover.Bottom);

                result.Add(Building.GetName("SIZE_LEN"), model.GetLength());
                // For example, width 30 and depth 60 give "30X60". ToString uses the current
                // culture, so decimal separators can differ between machines.
                string size = $"{s.Width.ToString()}X{s.Depth.ToString()}";
                result.Add(Building.GetName("SIZE_BH"), size);
                result.Add(Building.GetName("FR_SECIDI"), s.Name);
                result.Add(Building.GetName("FR_BEAM"), "BEAM");
                result.Add(Building.GetName("FR_STORY"), model.Story.Name);
                result.Add(Building.GetName("FR_ID"), model.Label);
            }
            else 
            {
                result.Add(Building.GetName("NOPLOT"), flag);
            }

            return result;
        }
    }
}
