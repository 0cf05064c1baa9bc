/*
 * Wraps an AutoCAD leader, exposes its vertices through a LeaderVertices view and attaches an
 * optional annotation entity when the leader is appended. LeaderVertices holds only a
 * back-reference and reads the current AutoCAD leader on every access, so it caches no vertex
 * data. Annotation is held in memory until OnAppend adds it to the same record and links it by
 * ObjectId.
 */
using Lanrarix.Application.Global;
using LanraRix.Data;
using NorreLia.Data;
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
    public class Leader : Curve
    {
        /// <summary>
        /// It is created the first time Vertices is read and reused after that, so all callers
        /// share one view.
        /// </summary>
        private LeaderVertices _Vertices;

        public Leader()
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.Leader();
        }

        protected internal new Autodesk.AutoCAD.DatabaseServices.Leader Refrence
        {
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.Leader;
            set => base.Refrence = value;
        }

        public LeaderVertices Vertices
        {
            get
            {
                if (_Vertices == null)
                {
                    _Vertices = new LeaderVertices(this);
                }
                return _Vertices;
            }
        }

        /// <summary>
        /// It is only stored here and reaches the drawing when OnAppend runs.
        /// </summary>
        public Entity Annotation { get; set; }

        public Geometry.Global.Vector AnnotationOffset
        {
            get
            {
                var result = Refrence.AnnotationOffset.ToVector();
                return result;
            }
            set
            {
                var _value = value.Refrence;
                Refrence.AnnotationOffset = _value;
            }
        }

        public DimensionTextVerticalMode VerticalTextMode
        {
            get => Refrence.Dimtad.ConvertEnum<DimensionTextVerticalMode>();
            // The setter writes the enum's integer value straight into Dimtad, so the enum members
            // must match AutoCAD's Dimtad codes.
            set => Refrence.Dimtad = (int)value;
        }

        public virtual ObjectId DimensionStyleId
        {
            get
            {
                var result = Refrence.DimensionStyle.ToObjectId();
                return result;
            }
            set => Refrence.DimensionStyle = value.Refrence;
        }

        internal override void OnAppend(Transaction transaction, BlockTableRecord record)
        {
            base.OnAppend(transaction, record);
            if (Annotation != null)
            {
                record.Append(transaction, Annotation);
                // Linking has to come after the append, because the annotation gets a database
                // ObjectId only once it is added to the record.
                Refrence.Annotation = Annotation.Refrence.ObjectId;
            }
        }
    }

    public class LeaderVertices
    {
        internal LeaderVertices(Leader parent)
        {
            Parent = parent;
        }

        internal Autodesk.AutoCAD.DatabaseServices.Leader Refrence
        {
            get => Parent.Refrence;
        }

        public Leader Parent { get; private set; }

        public int Length
        {
            get => Refrence.NumVertices;
        }

        /// <summary>
        /// Valid indexes run from 0 to Length minus 1, and the index goes straight to VertexAt.
        /// </summary>
        public Geometry.Global.Point this[int i]
        {
            get
            {
                var _point = Refrence.VertexAt(i);
                var result = _point.ToPoint();
                return result;
            }
        }

        public Geometry.Global.Point First
        {
            get
            {
                var result = Refrence.FirstVertex.ToPoint();
                return result;
            }
        }

        public Geometry.Global.Point Last
        {
            get
            {
                var result = Refrence.LastVertex.ToPoint();
                return result;
            }
        }

        /// <summary>
        /// The point is appended to the end of the wrapped leader, so it becomes Last.
        /// </summary>
        public void Add(Geometry.Global.Point point)
        {
            var _point = point.Refrence;
            Refrence.AppendVertex(_point);
        }
    }
}
