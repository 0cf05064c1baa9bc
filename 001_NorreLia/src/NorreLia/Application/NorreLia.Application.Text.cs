/*
 * Wraps an AutoCAD DBText that the base Entity holds as its native entity. Every property fetches
 * the DBText again through GetDbText on each access, so reads and writes go straight to the native
 * object and only the alignment is kept here. Style names are resolved through the text style
 * table from GetDatabaseOrDefault.
 */
namespace NorreLia.Application
{
    [System.Diagnostics.DebuggerDisplay("{Value}")]
    public class Text : Entity
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TextAlign align;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Autodesk.AutoCAD.DatabaseServices.DBText GetDbText() {
            return GetNativeEntity() as Autodesk.AutoCAD.DatabaseServices.DBText;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetDbText(Autodesk.AutoCAD.DatabaseServices.DBText value) {
            SetNativeEntity(value);
        }
        public string Value { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return GetDbText().TextString;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                GetDbText().TextString = value;
            }
        }
        /// <summary>
        /// Description and Category place this property under Text in a property grid.
        /// </summary>
        [System.ComponentModel.Description("Edit height of text")]
        [System.ComponentModel.Category("Text")]
        [NorreLia.Data.Editable(true)]
        public double Height { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return GetDbText().Height;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                GetDbText().Height = value;
            }
        }
        /// <summary>
        /// TextStyleConverter is the type converter used when this style name is edited through
        /// component-model tooling.
        /// </summary>
        [System.ComponentModel.TypeConverterAttribute(typeof(NorreLia.Application.Setting.TextStyleConverter))]
        [NorreLia.Data.Editable(true)]
        [System.ComponentModel.Category("Text")]
        [System.ComponentModel.Description("Edit text style of text")]
        public string Style { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // An unset style id yields an empty string instead of reading TextStyleName.
                return GetDbText().TextStyleId.IsNull ? string.Empty : GetDbText().TextStyleName; 
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Looks the name up in the TextStyles collection returned by GetDatabaseOrDefault;
                // the found style's id is converted to a native ObjectId before assignment.
                TextStyle newValue = (TextStyle)GetDatabaseOrDefault().TextStyles[value];
                // When the lookup gives null, the text keeps its current style and no error is
                // raised.
                if (newValue != null) {
                    GetDbText().TextStyleId = newValue.Id.GetNativeId();
                }
            }
        }
        public Point Position { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // Converts the native Point3d to the library's Point type.
                return CadObjectExtensions.WrapperExtensions.ToPoint(GetDbText().Position);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The native insertion point is set first from the converted point, then this
                // entity and the new X, Y and Z are passed to Extension.Move.
                GetDbText().Position = value.GetNativePoint();
                Extension.Move<Entity>((System.Collections.Generic.IEnumerable<Entity>)this, value.X, value.Y, value.Z);
            }
        }
        public TextAlign Align { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => align; 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set => align = value; 
        }
        public double Rotation { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return GetDbText().Rotation;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                GetDbText().Rotation = value;
            }
        }
    }
}
