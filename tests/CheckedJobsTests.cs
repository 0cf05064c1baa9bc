using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.UserInterface;
using Xunit;
using AcadApplication = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace NorreLia.Tests
{
    /// <summary>
    /// The joist and concrete volume jobs stop at the licence key check (Valdanex.MultipleCheck)
    /// and the feature bit (Valdanex.Utilities.Get(7)), which nothing here passes: these tests begin
    /// just behind them, on a drawing made here with the xdata that the product's Lisp side writes
    /// (as Application/Model.cs reads it). The report dialog's data comes from the Lisp side.
    /// </summary>
    public class CheckedJobsTests
    {
        /// <summary>Adds the entity to the drawing's model space, with the xdata given under each application (registered if new).</summary>
        internal static ObjectId Add(Transaction tr, Database db, Entity entity, params (string app, object[] values)[] xdata)
        {
            var ms = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
            var id = ms.AppendEntity(entity);
            tr.AddNewlyCreatedDBObject(entity, true);
            var apps = (RegAppTable)tr.GetObject(db.RegAppTableId, OpenMode.ForWrite);
            var buffer = new ResultBuffer();
            foreach (var (app, values) in xdata)
            {
                if (!apps.Has(app)) { var r = new RegAppTableRecord { Name = app }; apps.Add(r); tr.AddNewlyCreatedDBObject(r, true); }
                buffer.Add(new TypedValue((int)DxfCode.ExtendedDataRegAppName, app));
                foreach (var v in values)
                    // The codes that the project's xdata reader (XDataExtention.ToXDataObject) reads.
                    buffer.Add(v is string s ? new TypedValue((int)DxfCode.Text, s)
                        : v is Handle h ? new TypedValue((int)DxfCode.Handle, h.ToString())
                        : v is Point3d p ? new TypedValue((int)DxfCode.XCoordinate, p)
                        : new TypedValue((int)DxfCode.Real, System.Convert.ToDouble(v)));
            }
            if (xdata.Length > 0) entity.XData = buffer;
            return id;
        }

        /// <summary>One application's xdata values, as Add takes them.</summary>
        private static (string, object[]) X(string app, params object[] values) => (app, values);

        private static Database NewDrawing()
        {
            var documents = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager;
            documents.MdiActiveDocument = documents.Add(null);
            return documents.MdiActiveDocument.Database;
        }

        private static Polyline Rectangle(double x, double y, double w, double l, double z)
        {
            var pl = new Polyline();
            pl.AddVertexAt(0, new Point2d(x, y), 0, 0, 0); pl.AddVertexAt(1, new Point2d(x + w, y), 0, 0, 0);
            pl.AddVertexAt(2, new Point2d(x + w, y + l), 0, 0, 0); pl.AddVertexAt(3, new Point2d(x, y + l), 0, 0, 0);
            pl.Closed = true; pl.Elevation = z;
            return pl;
        }

        /// <summary>
        /// A filled deck 4 x 6 m at +3.00, its ribs along Y (angle 90) at 0.5 m, framed by four
        /// 0.30 m beams: the dialog's design (Joist.Design behind its check) lays the deck's joists.
        /// </summary>
        [Fact]
        public void JoistDesignLaysTheJoistsOfTheFilledDeck()
        {
            var joists = DesignTheFilledDeck(500.0, 200.0);

            // The deck inside its beams' half widths is 3.70 x 5.70: seven ribs at 0.5 m from its far edge,
            // each a 5.70 m joist along Y, all of one position.
            Assert.Equal(new[] { 0.35, 0.85, 1.35, 1.85, 2.35, 2.85, 3.35 }, joists.Select(j => System.Math.Round(j.Line.StartPoint.X, 6)).OrderBy(x => x));
            Assert.All(joists, j => Assert.Equal(5.7, j.Line.Length, 6));
            Assert.All(joists, j => Assert.Equal(1, j.Pos));
        }

        /// <summary>
        /// The same deck under 4000 kg/m2 dead load: the mid-span steel the ribs need passes the
        /// maximum steel ratio, single or double, so every joist fails its main bar check (not a
        /// mere deflection error on the smallest bar) and none gets a position.
        /// </summary>
        [Fact]
        public void JoistDesignRefusesJoistsThatNeedMoreThanTheMaximumSteel()
        {
            var joists = DesignTheFilledDeck(4000.0, 200.0);

            Assert.NotEmpty(joists);
            Assert.All(joists, j => Assert.Equal(NorreLia.Joist.JoistError.Mainbar, j.Error));
            Assert.All(joists, j => Assert.Null(j.Pos));
        }

        private static List<NorreLia.Joist.Joist> DesignTheFilledDeck(double deadLoad, double liveLoad)
        {
            var db = NewDrawing();
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var beams = new[] { (0.0, 0.0, 4.0, 0.0), (4.0, 0.0, 4.0, 6.0), (4.0, 6.0, 0.0, 6.0), (0.0, 6.0, 0.0, 0.0) }
                    .Select(b => Add(tr, db, new Line(new Point3d(b.Item1, b.Item2, 3), new Point3d(b.Item3, b.Item4, 3)), X("SAZE_SIZE_BH", "0.3X0.5")).Handle)
                    .ToArray();
                var sign = Add(tr, db, new DBPoint(new Point3d(2, 3, 3)), X("SAZE_FR_EL", beams.Cast<object>().ToArray())).Handle;
                Add(tr, db, Rectangle(0, 0, 4, 6, 3),
                    X("SAZE_JST_BOUNDARY", "1"), X("SAZE_JST_ANGLE", 90.0), X("SAZE_DECK_TYPE", "FILLED"),
                    X("SAZE_DECK_RIBDEPTH", 0.25), X("SAZE_DECK_RIBWIDTH", 0.1), X("SAZE_DECK_RIBSPACING", 0.5),
                    X("SAZE_DECK_SLABDEPTH", 0.05), X("SAZE_FLOOR_LOAD_DEAD", deadLoad), X("SAZE_FLOOR_LOAD_LIVE", liveLoad),
                    X("SAZE_FLOOR_TYPE", "DECK"), X("SAZE_JST_handle", sign));
                tr.Commit();
            }

            // Joist.Command behind its checks: the model's joist data into the dialog.
            var data = NorreLia.Application.AutoCAD.Document.Model.JoistData;
            Dictionary<string, object> settings = null;
            var timer = UserInterfaceTests.OnOpen<NorreLia.UserInterface.Joist.Joist>(dialog =>
            {
                // Design() behind its check: the dialog's settings (private) for each model.
                settings = (Dictionary<string, object>)typeof(NorreLia.UserInterface.Joist.Joist)
                    .GetMethod("commonJoistData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dialog, null);
                dialog.Close();
            });
            new NorreLia.UserInterface.Joist.Joist { ModelData = data }.Open(NorreLia.Application.AutoCAD.Document);
            timer.Stop();

            var model = new NorreLia.Joist.Model { ModelData = data, JoistData = settings, Elevation = 3 };
            model.JoistData.Add("OtherLoadType", NorreLia.Joist.OtherLoadType.Dead);
            model.JoistData.Add("MinimumJoistLength", 1.0);
            model.JoistData.Add("TieBeamWidth", 0.125);
            model.Design();
            return NorreLia.Joist.Model.SetJoistPoses(new[] { model });
        }

        /// <summary>
        /// Two levels over a base at 0: at +3.00 a 0.4 x 0.5 column, a 0.3 x 0.5 beam 4 m long, a
        /// 4 x 5 m slab 0.2 thick and a 4 x 3 m wall 0.25 thick; at +6.00 a 0.4 x 0.4 column and a
        /// 4 x 6 m filled deck with 0.1 x 0.25 ribs at 0.5 m between two 0.2 x 0.5 beams. Core.Create
        /// and Run (the dialog's Run behind its check) give each level the volumes of those sizes.
        /// </summary>
        [Fact]
        public void ConcreteVolumeRunGivesEachLevelTheVolumesOfItsElements()
        {
            var db = NewDrawing();
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var column = new object[] { "COLUMN" };
                Add(tr, db, new Line(new Point3d(0, 0, 0), new Point3d(0, 0, 3)), X("SAZE_SAP", "1"), X("SAZE_FR_COLUMN", column), X("SAZE_SIZE_BH", "0.4X0.5"), X("SAZE_LP_VN", new Point3d(0, 1, 0)));
                Add(tr, db, new Line(new Point3d(0, 0, 3), new Point3d(0, 0, 6)), X("SAZE_SAP", "1"), X("SAZE_FR_COLUMN", column), X("SAZE_SIZE_BH", "0.4X0.4"), X("SAZE_LP_VN", new Point3d(0, 1, 0)));
                var beam = Add(tr, db, new Line(new Point3d(2, 0, 3), new Point3d(6, 0, 3)), X("SAZE_SAP", "1"), X("SAZE_FR_BEAM", "BEAM"), X("SAZE_SIZE_BH", "0.3X0.5")).Handle;
                Add(tr, db, Rectangle(10, 0, 4, 5, 3), X("SAZE_FLOOR_TYPE", "SLAB"), X("SAZE_SLAB_SLABDEPTH", 0.2));
                var wall = new PolygonMesh(PolyMeshType.SimpleMesh, 2, 2, new Point3dCollection(new[] { new Point3d(20, 0, 0), new Point3d(24, 0, 0), new Point3d(20, 0, 3), new Point3d(24, 0, 3) }), false, false);
                Add(tr, db, wall, X("SAZE_WALL", "1"), X("SAZE_WALL_THICKNESS", 0.25),
                    X("SAZE_WALL_CENTCOORD", new Point3d(20, 0, 0), new Point3d(24, 0, 0), new Point3d(24, 0, 3), new Point3d(20, 0, 3)));
                var frame = new[] { 10.0, 14.0 }.Select(x => (object)Add(tr, db, new Line(new Point3d(x, 0, 6), new Point3d(x, 6, 6)), X("SAZE_SAP", "1"), X("SAZE_FR_BEAM", "BEAM"), X("SAZE_SIZE_BH", "0.2X0.5")).Handle).ToArray();
                var sign = Add(tr, db, new DBPoint(new Point3d(12, 3, 6)), X("SAZE_FR_EL", frame)).Handle;
                Add(tr, db, Rectangle(10, 0, 4, 6, 6), X("SAZE_FLOOR_TYPE", "DECK"), X("SAZE_DECK_TYPE", "FILLED"),
                    X("SAZE_DECK_RIBWIDTH", 0.1), X("SAZE_DECK_RIBDEPTH", 0.25), X("SAZE_DECK_RIBSPACING", 0.5), X("SAZE_JST_ANGLE", 90.0), X("SAZE_JST_handle", sign));
                tr.Commit();
            }

            // ConcreteVolume.Command behind its checks lists Model.Elevations; both are chosen.
            var model = NorreLia.Application.AutoCAD.Document.Model;
            Assert.Equal(new[] { 3.0, 6.0 }, model.Elevations.Select(e => e.Level));
            var results = NorreLia.Application.Miscellaneous.ConcreteVolume.Core.Create(model, new[] { 0, 1 }, p => { }).Run();

            // Per level: columns, slabs and beams, walls, joists (13 ribs 3.80 m long between the
            // deck's beams, their half widths in from its edges).
            Assert.Equal(new[] { 3.0, 6.0 }, results.Select(r => r.Step));
            Assert.Equal(new[] { 0.6, 4.0 + 0.6, 3.0, 0 }, new[] { results[0].Column, results[0].SlabBeam, results[0].Wall, results[0].Joist }.Select(v => System.Math.Round(v, 6)));
            Assert.Equal(new[] { 0.48, 2 * 0.6, 0, 13 * 3.8 * 0.1 * 0.25 }, new[] { results[1].Column, results[1].SlabBeam, results[1].Wall, results[1].Joist }.Select(v => System.Math.Round(v, 6)));
        }

        /// <summary>
        /// A ground slab 4 x 5 m, 0.2 thick, at the level where the 0.4 x 0.5 column starts (0),
        /// and a 4 x 5 m slab at +3.00 on its top: both levels are chosen, and the ground level is
        /// measured from that same level, so it holds only its slab.
        /// </summary>
        [Fact]
        public void ConcreteVolumeRunTakesAGroundSlabAtTheColumnsBase()
        {
            var db = NewDrawing();
            using (var tr = db.TransactionManager.StartTransaction())
            {
                Add(tr, db, new Line(new Point3d(0, 0, 0), new Point3d(0, 0, 3)), X("SAZE_SAP", "1"), X("SAZE_FR_COLUMN", new object[] { "COLUMN" }), X("SAZE_SIZE_BH", "0.4X0.5"), X("SAZE_LP_VN", new Point3d(0, 1, 0)));
                Add(tr, db, Rectangle(10, 0, 4, 5, 0), X("SAZE_FLOOR_TYPE", "SLAB"), X("SAZE_SLAB_SLABDEPTH", 0.2));
                Add(tr, db, Rectangle(10, 0, 4, 5, 3), X("SAZE_FLOOR_TYPE", "SLAB"), X("SAZE_SLAB_SLABDEPTH", 0.2));
                tr.Commit();
            }

            var model = NorreLia.Application.AutoCAD.Document.Model;
            Assert.Equal(new[] { 0.0, 3.0 }, model.Elevations.Select(e => e.Level));
            var results = NorreLia.Application.Miscellaneous.ConcreteVolume.Core.Create(model, new[] { 0, 1 }, p => { }).Run();

            Assert.Equal(new[] { 0.0, 3.0 }, results.Select(r => r.Step));
            Assert.Equal(new[] { 0, 4.0 }, new[] { results[0].Column, results[0].SlabBeam }.Select(v => System.Math.Round(v, 6)));
            Assert.Equal(new[] { 0.6, 4.0 }, new[] { results[1].Column, results[1].SlabBeam }.Select(v => System.Math.Round(v, 6)));
        }

        private static List<object> L(params object[] items) => items.ToList();

        /// <summary>
        /// form_ReportDialog reads the beam's stirrup data from the Lisp side (LispLdataGet), which
        /// is not here: the stirrups-process form is given that data list as its code reads it,
        /// and its report page holds the shear rows.
        /// </summary>
        [Fact]
        public void StirrupsProcessReportPageHoldsTheShearRowsOfItsData()
        {
            var data = L(L("b", 0.3), L("h", 0.5), L("Cover", 0.04), L("d", 0.46), L("MainBar", "3~16"), L("Fys", 4000.0), L("Fc", 250.0), L("CoverMode", "Auto"),
                L("UserSettings", L("Stirrups_Mode", "CALCULATE"), L("code", "ACI 318-08"), L("ductility", "MEDIUM"), L("Smin", "5"), L("RoundOff", "2.5"),
                    L("Selectedphi", "8,10"), L("maxnumofcrossties", "2"), L("ShearPriority", "Diameter"), L("TorsionCalculation", "NO"), L("TorsionPriority", "-")),
                L("TORSION"),
                L("SHEAR", L(L("phi", "8"), L("s_duc", 12.0), L("n_sanj", 0), L("avs_duc", 0.0838), L("avs_cod", 0.0525), L("avs_req", 0.0612), L("RESULT", "OK")),
                    L(L("phi", "10"), L("s_duc", 18.0), L("n_sanj", 1), L("avs_duc", 0.0873), L("avs_cod", 0.0525), L("avs_req", 0.0921), L("RESULT", "NG"))),
                L("beam_type", "B1"), L("ID", "12"), L("positon", "middle"), L("final_zone", 0.9), L("final_n", 9));
            var form = new ProcessReportForm(data, "2A", "STIRRUPS_PROCESS") { Document = NorreLia.Application.AutoCAD.Document };
            // The form builds its report when it runs; the last step writes the page into a
            // WebBrowser, which has no HTML engine under Mono (its Document is null).
            Assert.Throws<System.NullReferenceException>(() => form.OnRun());
            var page = (IEnumerable<NorreLia.UserInterface.Report.ReportBase>)typeof(ReportPage)
                .GetField("_innerContent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form.reportPage1);
            var html = new System.IO.StringWriter();
            foreach (var block in page) block.ToHtml().RenderControl(new System.Web.UI.HtmlTextWriter(html));
            var text = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(html.ToString(), "<[^>]*>|&nbsp;", " "), @"\s+", " ");

            // The shear table a row a bar (bar, spacing, legs, Av/s current, code, required,
            // result), then the result from the last row.
            Assert.Contains(" Results 8 12 2 0.084 0.052 0.061 OK 10 18 3 0.087 0.052 0.092 NG ", text);
            Assert.Contains(" Use: 10 S = 17.5 n = 90/17.5 + 1 = 9 ", text);
        }
    }
}
