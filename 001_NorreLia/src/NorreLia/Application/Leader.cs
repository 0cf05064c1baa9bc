/*
 * Wraps a native AutoCAD leader and links an MText annotation to it. When the leader is loaded
 * from a native object, the annotation is looked up by the leader's annotation id. After drawing,
 * the annotation is aligned by the direction of the last segment, appended to the database, linked
 * to the leader and moved onto its last vertex.
 */
namespace NorreLia.Application {
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using CadObjectExtensions;
    using System.Collections.Generic;
    using System;

    public partial class Leader : Curve {
        private MText annotation;

        public Leader(params Point[] vertices) : this(null, vertices) { }
        public Leader() : this(null, null) { }

        internal Autodesk.AutoCAD.DatabaseServices.Leader GetNativeLeader() {
            return this.GetAcadCurve() as Autodesk.AutoCAD.DatabaseServices.Leader;
        }
        internal void SetNativeLeader(Autodesk.AutoCAD.DatabaseServices.Leader value) {
            this.SetAcadCurve(value);
        }

        #region Properties
        /// <summary>
        /// Each read builds a new array by converting every native vertex in order.
        /// </summary>
        public Point[] Vertices {
            get {
                var vertices = new List<Point>();
                for (int i = 0; i < this.GetNativeLeader().NumVertices; i++) {
                    var vertex = this.GetNativeLeader().VertexAt(i);
                    vertices.Add(WrapperExtensions.ToPoint(vertex));
                }
                return vertices.ToArray();
            }
        }
        public MText Annotation {
            get => this.annotation;
            private set => this.annotation = value;
        }
        public Point LastVertex {
            get {
                return WrapperExtensions.ToPoint(this.GetNativeLeader().LastVertex);
            }
        }
        /// <summary>
        /// Chooses BottomRight when the cosine of the last segment's angle, from the second-to-last
        /// vertex to the last, is negative, and BottomLeft otherwise. For example, a segment
        /// pointing along −x gives cosine −1 and so BottomRight. A leader with fewer than two
        /// vertices stays BottomLeft.
        /// </summary>
        private Align Alignment {
            get {
                var alignment = Align.BottomLeft;
                var verticesLength = this.Vertices.Length;
                var isLineEndRight = verticesLength > 1;
                if (isLineEndRight) {
                    var entityUcs = Extension.GetPlane(this);
                    var start = this.Vertices[verticesLength - 2];
                    var lastUcs = new Plane(start, entityUcs.Normal);
                    var degree = Ruler.Angle(start, this.LastVertex);
                    var sin = Math.Cos(degree);
                    var sign = System.Math.Sign(sin);
                    var isRight = sign < 0;

                    if (isRight) {
                        alignment = Align.BottomRight;
                    }
                    entityUcs.Dispose();
                    lastUcs.Dispose();
                }
                return alignment;
            }
        }
        #endregion

        internal override void SetNativeObject(Autodesk.AutoCAD.DatabaseServices.DBObject refrence) {
            base.SetNativeObject(refrence);
            var autoCADLeader = refrence as Autodesk.AutoCAD.DatabaseServices.Leader;
            // This yields null when the referenced object is not MText, and OnAfterDraw then skips
            // all annotation steps.
            this.Annotation = this.Database.GetObject2(autoCADLeader.Annotation) as MText;
        }
        internal override void OnAfterDraw(Database database) {
            base.OnAfterDraw(database);
            if (this.Annotation == null)
                return;
            this.Annotation.Align = this.Alignment;
            // Appending comes first because the annotation needs a database ObjectId before the
            // leader can reference it below.
            database.Blocks().Append(this.Annotation);
            this.GetNativeLeader().Dimtad = 1;
            this.GetNativeLeader().Annotation = this.Annotation.GetNativeText().ObjectId;
            // Translates by the last vertex minus the annotation's position, so the position lands
            // on the leader's end. For example, a last vertex at (10,5) and a position at (2,1)
            // give a move of (8,4).
            this.Annotation.Move(this.LastVertex.GetVector() - this.Annotation.Position.GetVector());
        }
    }
}
