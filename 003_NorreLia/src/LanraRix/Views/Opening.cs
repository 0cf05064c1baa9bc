/*
 * Supplies the drawing entities for an opening model. In Structure mode it collects the points of
 * the opening surface's joints and turns them into one flat shape. That shape is colored red and
 * tagged with extended data, while other modes get the base view's entities. The structure set is
 * built on the first Structure request and held in a field for later Structure calls.
 */
using System.Linq;
using LanraRix.Data;
using LanraRix.Application;
using LanraRix.Drawing;

namespace LanraRix.Views
{
    public class Opening : View
    {
        Entities structureEntities;

        public Opening()
        {
            structureEntities = null;
        }

        public override Entities GetEntities(DraftMode mode)
        {
            var entities = base.GetEntities(mode);
            if (mode == DraftMode.Structure)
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
                var model = base.Model.As<Models.Opening>();
                // Each joint of the surface is converted to a point before ToSet gathers them, so
                // the shape depends only on joint positions.
                var points = model.Surface.Joints.Select(e => e.ToPoint()).ToSet();
                var flat = points.ToFlat(true);
                flat.XData = global::LanraRix.Application.XData.By(GetStructureXData(model));
                flat.Color = global::LanraRix.Drawing.Colors.Red;
                entities.Add(flat);

                structureEntities = entities;
            }
            return entities;
        }

        private global::LanraRix.Data.Record GetStructureXData(Models.Opening model)
        {
            var xData = new global::LanraRix.Data.Record();
            // The value is the fixed text OPENING for every opening, whatever the model holds.
            xData.Add(Building.GetName("FLOOR_TYPE"), "OPENING");
            return xData;
        }
    }
}
