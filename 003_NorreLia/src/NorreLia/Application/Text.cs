/*
 * Wraps a DBText as an entity and maps value, height, style, position, rotation and alignment onto
 * it. Each of these reads and writes the DBText directly rather than keeping its own copy.
 * TextAlign holds the DBText it was built from, so it must be rebuilt whenever the wrapped object
 * changes, which is why both the constructor and OnCreate create it. The constructor gives a new
 * text a height of 0.18 and centre, middle alignment before placing it.
 */
using NorreLia.Data;

namespace NorreLia.Application
{
    [System.Diagnostics.DebuggerDisplay("{Value}")]
    public class Text : Entity
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TextAlign align;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Text(string value = "", Point position = default)
        {
            // The DBText must exist first, because Value, Height, Align and Position all act on
            // it.
            Refrence = new Autodesk.AutoCAD.DatabaseServices.DBText();
            Value = value;
            // Every Text built through these constructors starts at height 0.18.
            Height = 0.18;
            // TextAlign captures the DBText just created, so this step must follow its creation.
            Align = new TextAlign(this);
            Align.Horizontal = HorizontalAlign.Center;
            Align.Vertical = VerticalAlign.Middle;
            // Position is set last; it moves the text from the DBText's starting position by the
            // offset to the requested point.
            Position = position;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Text() : this(string.Empty) { }

        /// <summary>
        /// Hides the base Refrence behind a DBText-typed view; the getter yields null if the base
        /// holds some other kind of DBObject.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.DBText Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.DBText;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => base.Refrence = value;
        }

        public string Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Refrence.TextString;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => Refrence.TextString = value;
        }

        [System.ComponentModel.Category("Text")]
        [Data.Editable(true)]
        [System.ComponentModel.Description("Edit height of text")]
        public double Height
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Refrence.Height;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => Refrence.Height = value;
        }

        [System.ComponentModel.TypeConverter(typeof(Setting.TextStyleConverter))]
        [System.ComponentModel.Description("Edit text style of text")]
        [System.ComponentModel.Category("Text")]
        [Data.Editable(true)]
        public string Style
        {
            // Reports an empty string when no style is assigned, instead of reading a name.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Refrence.TextStyleId.IsNull == true ? string.Empty : Refrence.TextStyleName;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // When the lookup returns null, the style is left unchanged and no error is
                // raised.
                var textsytle = WorkingDatabase.TextStyles[value];
                if (textsytle != null)
                    Refrence.TextStyleId = textsytle.Id.Refrence;
            }
        }

        public Point Position
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Refrence.Position.ToPoint();
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // Moves the entity by the offset from its current position to the requested one,
                // so the DBText ends at the value and the entity's own placement follows it.
                var current = Refrence.Position;
                // For a current position of (1, 2, 0) and a value of (4, 6, 0), this moves by (3,
                // 4, 0).
                this.Move(value.X - current.X, value.Y - current.Y, value.Z - current.Z);
            }
        }

        public TextAlign Align
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => align;
            // Align is set only inside this class, from the constructor and OnCreate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set => align = value;
        }

        /// <summary>
        /// A wrapped host text takes its alignment from that text, not from the blank one built by
        /// the constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void OnCreate(Autodesk.AutoCAD.DatabaseServices.DBObject refrence)
        {
            base.OnCreate(refrence);
            Align = new TextAlign(this);
        }

        public double Rotation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Refrence.Rotation;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => Refrence.Rotation = value;
        }
    }

    public class TextAlign
    {
        /// <summary>
        /// This is the DBText taken from the owner when this object was built; later changes to the
        /// owner's Refrence do not reach it.
        /// </summary>
        private readonly Autodesk.AutoCAD.DatabaseServices.DBText Refrence;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TextAlign(Text owner) => Refrence = owner.Refrence;

        /// <summary>
        /// Each mode is converted between the DBText enum and this library's enum through
        /// ConvertEnum, on both read and write.
        /// </summary>
        public HorizontalAlign Horizontal
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Refrence.HorizontalMode.ConvertEnum<HorizontalAlign>();
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => Refrence.HorizontalMode = value.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode>();
        }

        public VerticalAlign Vertical
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Refrence.VerticalMode.ConvertEnum<VerticalAlign>();
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => Refrence.VerticalMode = value.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.TextVerticalMode>();
        }
    }
}
