/*
 * Wraps a native AutoCAD hatch and exposes its style and pattern settings through the library's
 * own types. Every property reads or writes the native hatch fetched from the entity at the moment
 * of access, so neither class keeps its own copy of hatch values.
 */
namespace NorreLia.Application {
    using Autodesk.AutoCAD.DatabaseServices;
    public class Hatch : Entity {
        public Hatch() {
            // The pattern object is built once and keeps a reference back to this hatch, so it
            // works on whatever native hatch the entity holds when a property is used.
            this.Pattern = new HatchPattern(this);
        }
        internal Autodesk.AutoCAD.DatabaseServices.Hatch GetNativeHatch() {
            return this.GetNativeEntity() as Autodesk.AutoCAD.DatabaseServices.Hatch;
        }
        internal void SetNativeHatch(Autodesk.AutoCAD.DatabaseServices.Hatch value) {
            this.SetNativeEntity(value);
        }
        public HatchStyle Style {
            // Converts between the library's HatchStyle and AutoCAD's HatchStyle in each
            // direction.
            get => NorreLia.Data.Extension.ConvertEnum<HatchStyle>(this.GetNativeHatch().HatchStyle);
            set => this.GetNativeHatch().HatchStyle = NorreLia.Data.Extension.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.HatchStyle>(value);
        }
        public HatchPattern Pattern { get; private set; }
    }
    public class HatchPattern {
        private readonly Hatch owner;
        internal HatchPattern(Hatch owner) => this.owner = owner;
        public double Angle {
            get {
                return this.owner.GetNativeHatch().PatternAngle;
            }
            set {
                this.owner.GetNativeHatch().PatternAngle = value;
            }
        }
        public  double Scale {
            get {
                return this.owner.GetNativeHatch().PatternScale;
            }
            set {
                this.owner.GetNativeHatch().PatternScale = value;
            }
        }
        public string Name {
            get {
                return this.owner.GetNativeHatch().PatternName;
            }
        }
    }
}
