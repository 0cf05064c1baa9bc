/*
 * Wraps an AutoCAD MText database object as an application-level entity whose contents, heights,
 * style, location and attachment read and write straight through to the native object. Every
 * accessor fetches the native text again through GetNativeText, so the wrapper caches nothing.
 * Points and enums are translated between wrapper and AutoCAD types on each access.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadObjectExtensions;

namespace NorreLia.Application
{
    [System.Diagnostics.DebuggerDisplay("{" + nameof(Value) + "}")]
    public class MText : Entity
    {
        /// <summary>
        /// The as-cast yields null when the wrapped entity is not an MText, so every property below
        /// depends on it being one.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.MText GetNativeText() => GetNativeEntity() as Autodesk.AutoCAD.DatabaseServices.MText;

        internal void SetNativeText(Autodesk.AutoCAD.DatabaseServices.MText value) => SetNativeEntity(value);


        public string Value
        {
            get => GetNativeText().Contents;

            set => GetNativeText().Contents = value;
        }


        public double Height
        {
            get => GetNativeText().Height;

            set => GetNativeText().Height = value;
        }

        public double TextHeight
        {
            get => GetNativeText().TextHeight;

            set => GetNativeText().TextHeight = value;
        }

        public string Style
        {
            // A null style id reads as an empty string rather than looking up a style name.
            get => GetNativeText().TextStyleId.IsNull ? string.Empty : GetNativeText().TextStyleName;

            set
            {
                // The style is looked up by name in the database's table; if the lookup returns
                // null, the setter leaves the current style unchanged.
                var textStyle = GetDatabaseOrDefault().TextStyles[value];

                if (textStyle == null)
                {
                    return;
                }

                GetNativeText().TextStyleId = textStyle.Id.GetNativeId();
            }
        }

        public Point Position
        {
            get => WrapperExtensions.ToPoint(GetNativeText().Location);

            set => GetNativeText().Location = value.GetNativePoint();
        }

        public Align Align
        {
            get => NorreLia.Data.Extension.ConvertEnum<Align>(GetNativeText().Attachment);

            set => GetNativeText().Attachment = NorreLia.Data.Extension.ConvertEnum<AttachmentPoint>(value);
        }
    }
}
