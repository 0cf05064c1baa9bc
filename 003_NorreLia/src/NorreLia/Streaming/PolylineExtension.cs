using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Streaming
{
    /// <summary>
    /// Draws a polyline as a double line: Center puts the two lines half the width to either side
    /// of it and drops it; up and down keep it as one edge and add the other edge on that side.
    /// Runs inside the caller's transaction.
    /// </summary>
    public static class PolylineExtension
    {
        public enum DoublePlineMode
        {
            Center,
            up,
            down
        }

        public static void PolylineDouble(this Polyline source, double width, DoublePlineMode mode)
        {
            Transaction tr = source.Database.TransactionManager.TopTransaction;
            BlockTableRecord space = (BlockTableRecord)tr.GetObject(source.OwnerId, OpenMode.ForWrite);
            double[] offsets;
            switch (mode)
            {
                case DoublePlineMode.up:
                    offsets = new double[] { width };
                    break;
                case DoublePlineMode.down:
                    offsets = new double[] { -width };
                    break;
                default:
                    offsets = new double[] { width / 2, -width / 2 };
                    break;
            }
            foreach (double offset in offsets)
            {
                foreach (DBObject curve in source.GetOffsetCurves(offset))
                {
                    Entity entity = (Entity)curve;
                    space.AppendEntity(entity);
                    tr.AddNewlyCreatedDBObject(entity, true);
                }
            }
            if (mode == DoublePlineMode.Center)
            {
                source.UpgradeOpen();
                source.Erase();
            }
        }
    }
}
