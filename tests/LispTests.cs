using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using NorreLia.Commands;
using Xunit;
using AcadApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace NorreLia.Tests
{
    /// <summary>
    /// The Lisp functions that work on the drawing, called as the host calls them: a ResultBuffer
    /// of the Lisp arguments, an entity of the active drawing named by its ObjectId.
    /// </summary>
    public class LispTests
    {
        private static ObjectId AddToModelSpace(Entity entity)
        {
            var db = AcadApplication.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var ms = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                var id = ms.AppendEntity(entity);
                tr.AddNewlyCreatedDBObject(entity, true);
                tr.Commit();
                return id;
            }
        }

        private static ResultBuffer Args(params TypedValue[] values) => new ResultBuffer(values);

        [Fact]
        public void XDataIsAttachedUnderItsApplicationAndReadBack()
        {
            var id = AddToModelSpace(new Line(new Point3d(0, 0, 0), new Point3d(10, 0, 0)));
            LispFunctions.SetXData(Args(new TypedValue((int)LispDataType.ObjectId, id), new TypedValue((int)LispDataType.Text, "P002_APP"),
                new TypedValue((int)LispDataType.ListBegin), new TypedValue((int)DxfCode.ExtendedDataAsciiString, "W1"),
                new TypedValue((int)DxfCode.ExtendedDataReal, 2.5), new TypedValue((int)LispDataType.ListEnd)));

            var read = (ResultBuffer)LispFunctions.GetXData(Args(new TypedValue((int)LispDataType.ObjectId, id), new TypedValue((int)LispDataType.Text, "P002_APP")));

            Assert.Equal(new object[] { "P002_APP", "W1", 2.5 }, read.AsArray().Select(v => v.Value).ToArray());
        }

        [Fact]
        public void XRecordIsStoredInTheEntitysDictionaryAndReadBack()
        {
            var id = AddToModelSpace(new Circle(new Point3d(0, 0, 0), Vector3d.ZAxis, 1));
            LispFunctions.SetXrecord(Args(new TypedValue((int)LispDataType.ObjectId, id), new TypedValue((int)LispDataType.Text, "P002_REC"),
                new TypedValue((int)LispDataType.ListBegin), new TypedValue((int)LispDataType.Text, "beam"),
                new TypedValue((int)LispDataType.Int16, (short)3), new TypedValue((int)LispDataType.ListEnd)));

            var read = LispFunctions.GetXrecord(Args(new TypedValue((int)LispDataType.ObjectId, id), new TypedValue((int)LispDataType.Text, "P002_REC")));
            var missing = LispFunctions.GetXrecord(Args(new TypedValue((int)LispDataType.ObjectId, id), new TypedValue((int)LispDataType.Text, "NONE")));

            Assert.Equal(new object[] { "beam", (short)3 }, read.AsArray().Select(v => v.Value).ToArray());
            Assert.Null(missing);
        }
    }
}
