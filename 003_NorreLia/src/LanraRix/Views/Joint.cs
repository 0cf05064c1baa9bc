/*
 * Supplies the drawing entities for a joint model. In Structure mode it returns a set holding one
 * dot at the joint's point, tagged with extended data. In other modes it returns the base view's
 * entities.
 */
using LanraRix.Drawing;
using LanraRix.Data;
using LanraRix.Application;



namespace LanraRix.Views
{ 
    public class Joint : View
    {
        Entities structureEntities;

        public Joint()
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
                var model = base.Model.As<Models.Joint>();

                var dot = new Dot(model.ToPoint());
                dot.XData = global::LanraRix.Application.XData.By(GetStructureXData());
                entities.Add(dot);
            }
            return entities;
        }

        private global::LanraRix.Data.Record GetStructureXData()
        {
            var xData = new global::LanraRix.Data.Record();
            
            // The only entry holds the text "1" as a string, unlike the edge view, whose entries
            // hold a short value.
            xData.Add(Building.GetName("JNT_ID"), "1");
            return xData;
        }
    }
}
