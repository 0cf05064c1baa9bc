/*
 * Wraps an AutoCAD hatch and pairs it with a polyline in HatchArea, which fills its own outline
 * when appended. The polyline is appended first; the hatch is then appended, given a default
 * pattern if it has none, made associative, bound to the polyline's id as its loop and evaluated.
 */
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
    public class Hatch : Entity
    {
        public Hatch()
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.Hatch();
        }

        protected internal new Autodesk.AutoCAD.DatabaseServices.Hatch Refrence
        {
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.Hatch;
            set => base.Refrence = value;
        }

        public Geometry.Global.Vector Normal
        {
            get
            {
                var result = Refrence.Normal.ToVector();
                return result;
            }
            set => Refrence.Normal = value.Refrence;
        }

        public double Elevation
        {
            get
            {
                var result = Refrence.Elevation;
                return result;
            }
            set => Refrence.Elevation = value;
        }

        public double Scale
        {
            get
            {
                var result = Refrence.PatternScale;
                return result;
            }
            set => Refrence.PatternScale = value;
        }

        public bool Associative
        {
            get
            {
                var result = Refrence.Associative;
                return result;
            }
            set => Refrence.Associative = value;
        }

        public void SetPattern(string name)
        {
            // The name is always looked up as a predefined pattern, such as SOLID.
            Refrence.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, name);
        }

        public void AppendLoop(System.Collections.Generic.IEnumerable<ObjectId> objectIds)
        {
            // All the ids are passed together as one loop of the default type.
            var _objectIds = objectIds.ToCollection();
            Refrence.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, _objectIds);
        }

        public void Evaluate(bool underEstimateNumLines)
        {
            Refrence.EvaluateHatch(underEstimateNumLines);
        }
    }

    public class HatchArea : Polyline
    {
        public HatchArea(System.Collections.Generic.IEnumerable<Geometry.Global.Point> vertices) : base(vertices, true)
        {
            Hatch = new Hatch();
        }

        public Hatch Hatch { get; set; }

        internal override void OnAppend(Transaction transaction, BlockTableRecord record)
        {
            base.OnAppend(transaction, record);
            if (Hatch != null)
            {
                record.Append(transaction, Hatch);
                // A pattern the caller set before appending is kept; only an empty name falls back
                // to a solid fill.
                if (string.IsNullOrEmpty(Hatch.Refrence.PatternName))
                {
                    Hatch.SetPattern("SOLID");
                }
                // Associative is set before the loop is added so that the hatch stays tied to the
                // polyline boundary.
                Hatch.Associative = true;
                // This uses this polyline's ObjectId, so the id must already be valid when the
                // base call above returns.
                Hatch.AppendLoop(new[] { ObjectId });
                Hatch.Evaluate(true);
            }
        }
    }
}
