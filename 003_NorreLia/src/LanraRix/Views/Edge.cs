/*
 * Supplies the drawing entities for an edge model. In Structure mode it replaces the base view's
 * entities with one line from the model's From point to its To point, tagged with extended data.
 * In every other mode the base result is returned unchanged. The structure set is built on the
 * first Structure request and kept in a field, so later Structure calls return that same Entities
 * object.
 */
using LanraRix.Data;
using LanraRix.Application;
using LanraRix.Drawing;

namespace LanraRix.Views
{
    public class Edge : View
    {
        /// <summary>
        /// Null until the first Structure request, then holds the built set; nothing here clears
        /// it.
        /// </summary>
        Entities structureEntities;

        public Edge()
        {
            structureEntities = null;
        }

        public override Entities GetEntities(DraftMode mode)
        {
            var entities = base.GetEntities(mode);
            if(mode == DraftMode.Structure)
            {
                entities = GetStructureEntities();
            }

            return entities;
        }
        private Entities GetStructureEntities()
        {
            var entities = structureEntities;
            if (entities == null)
            {
                entities = new Entities();
                var model = base.Model.As<Models.Edge>();

                var line = Helper.GetLine(global::LanraRix.Extension.ToPoint(model.From), global::LanraRix.Extension.ToPoint(model.To)); ;
                line.XData = global::LanraRix.Application.XData.By(GetStructureXData());
                entities.Add(line);

                structureEntities = entities;
            }
            return entities;
        }

        private global::LanraRix.Data.Record GetStructureXData()
        {
            var xData = new global::LanraRix.Data.Record();
            // Both entries share this single short value of 1.
            var intValue = (short)1;
            xData.Add(Building.GetName("NOPLOT"), intValue);
            xData.Add(Building.GetName("SAP"), intValue);
            return xData;
        }
    }
}
