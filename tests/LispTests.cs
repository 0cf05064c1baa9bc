using System;
using System.Collections;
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
        [Fact]
        public void DoublePolylineDrawsTheTwoEdgesHalfTheWidthAwayAndDropsTheAxis()
        {
            var axis = new Polyline();
            axis.AddVertexAt(0, new Point2d(0, 0), 0, 0, 0);
            axis.AddVertexAt(1, new Point2d(10, 0), 0, 0, 0);
            var id = AddToModelSpace(axis);

            new LispFunctions().sazepline_double(Args(new TypedValue((int)LispDataType.ObjectId, id), new TypedValue((int)LispDataType.Double, 2.0)));

            var db = AcadApplication.DocumentManager.MdiActiveDocument.Database;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
                var ms = (BlockTableRecord)tr.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                var edges = ms.Cast<ObjectId>().Where(i => i.Handle.Value > id.Handle.Value).Select(i => (Polyline)tr.GetObject(i, OpenMode.ForRead)).ToList();
                Assert.True(tr.GetObject(id, OpenMode.ForRead, true).IsErased);
                Assert.Equal(new[] { -1.0, 1.0 }, edges.Select(e => e.StartPoint.Y).OrderBy(y => y).ToArray());
                Assert.All(edges, e => Assert.Equal(10.0, e.EndPoint.X, 6));
            }
        }

        /// <summary>
        /// ACI 318-08 with the settings' defaults (simplified, coefficient 1.5): a 20 mm bar, Fy
        /// 4000 and Fc 250 kg/cm2 needs 400 / (1.1 sqrt 25) x 0.8 x psi_t / 1.5 x 20 mm, rounded up
        /// to 50 mm; a top bar takes psi_t 1.3, a bottom bar 1.0.
        /// </summary>
        [Fact]
        public void DevelopmentLengthReadsTheCodeAndBarsOfTheSettingsAndTakesTheTopBarFactor()
        {
            var settings = NorreLia.UserInterface.Parameters.Generate("VALDANEX_Setting");
            settings["tog_code"] = "ACI 318-08";
            settings["rebarDefinition"] = new NorreLia.UserInterface.Values(new ArrayList { "20", 20.0, 3.14 });
            settings.Save();
            var lisp = new LispFunctions();
            ResultBuffer Bar(string location) => Args(new TypedValue((int)LispDataType.Text, "20"), new TypedValue((int)LispDataType.Text, location),
                new TypedValue((int)LispDataType.Int32, 4000), new TypedValue((int)LispDataType.Int32, 250));

            Assert.Equal(1.05, lisp.sazeLdlength(Bar("TOP")), 6);
            Assert.Equal(0.80, lisp.sazeLdlength(Bar("BOT")), 6);
            Assert.Equal(0.0, lisp.sazeLdlength(Args(new TypedValue((int)LispDataType.Text, "20"))));
        }
        /// <summary>
        /// Settings that hold no design code yet, as a fresh store: the length is worked out under
        /// the default code, ABA, as an unknown code name is.
        /// </summary>
        [Fact]
        public void DevelopmentLengthWithNoCodeInTheSettingsTakesTheDefaultCode()
        {
            var nod = NorreLia.Application.AutoCAD.Document.Database.NOD;
            const string bars = "\"rebarDefinition\":[[\"20\",20.0,3.14]]";
            var lisp = new LispFunctions();
            var bar = Args(new TypedValue((int)LispDataType.Text, "20"), new TypedValue((int)LispDataType.Text, "TOP"),
                new TypedValue((int)LispDataType.Int32, 4000), new TypedValue((int)LispDataType.Int32, 250));

            nod.Parameters["VALDANEX_Setting"] = "{\"tog_code\":\"Iranian Concrete Code (ABA)\"," + bars + "}";
            double aba = lisp.sazeLdlength(bar);
            nod.Parameters["VALDANEX_Setting"] = "{" + bars + "}";

            Assert.Equal(aba, lisp.sazeLdlength(bar), 6);
        }
        [Fact]
        public void LoadingTwiceAddsTheInstallFolderToTheTrustedPathsOnce()
        {
            var plugin = new NorreLia.Commands.Commands();
            plugin.Initialize();
            plugin.Initialize();
            plugin.Terminate();

            var trusted = ((string)AcadApplication.GetSystemVariable("TRUSTEDPATHS")).ToUpper();
            var entry = NorreLia.Application.Valdanex.Path.ToUpper() + "...";
            Assert.Equal(trusted.IndexOf(entry, StringComparison.Ordinal), trusted.LastIndexOf(entry, StringComparison.Ordinal));
            Assert.Contains(entry, trusted);
        }
    }
}
