/*
 * Wraps an AutoCAD multiline text entity. The constructor creates a new native MText, and every
 * property reads or writes that native object directly, so the wrapper holds no copy of its own.
 * Points, attachment values and style ids are converted between the library's types and AutoCAD's
 * on each access.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Lanrarix.Application.Global;
using LanraRix.Data;
using NorreLia.Data;
using Lanrarix.Geometry.Global;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class MText : Entity
    {
        public MText() :
            base()
        {
            Refrence = new DatabaseServices.MText();
        }

        /// <summary>
        /// Hides the base reference behind the native MText type; the as cast yields null if the
        /// base holds some other kind of object.
        /// </summary>
        protected internal new DatabaseServices.MText Refrence
        {
            get => base.Refrence as DatabaseServices.MText;
            set => base.Refrence = value;
        }

        public string Contents
        {
            get => Refrence.Contents;
            set => Refrence.Contents = value;
        }

        public Geometry.Global.Point Location
        {
            get
            {
                var p = Refrence.Location.ToPoint();
                return p;
            }
            set => Refrence.Location = value.Refrence;
        }

        /// <summary>
        /// TextHeight is the character height, while Height and Width below size the text frame.
        /// </summary>
        public double TextHeight
        {
            get
            {
                return Refrence.TextHeight;
            }
            set
            {
                Refrence.TextHeight = value;
            }
        }

        public double Height
        {
            get => Refrence.Height;
            set => Refrence.Height = value;
        }

        public double Width
        {
            get => Refrence.Width;
            set => Refrence.Width = value;
        }

        public double Rotation
        {
            get => Refrence.Rotation;
            set => Refrence.Rotation = value;
        }

        /// <summary>
        /// ConvertEnum maps between the library's enum and AutoCAD's attachment enum, in both
        /// directions.
        /// </summary>
        public AttachmentPoint Attachment
        {
            get => Refrence.Attachment.ConvertEnum<AttachmentPoint>();
            set => Refrence.Attachment = value.ConvertEnum<DatabaseServices.AttachmentPoint>();
        }

        public ObjectId StyleId
        {
            get
            {
                // The native style id is wrapped with ToObjectId on read, and the setter unwraps
                // the given id through its Refrence.
                var styleId = Refrence.TextStyleId.ToObjectId();
                return styleId;
            }
            set
            {
                Refrence.TextStyleId = value.Refrence;
            }
        }
    }
}
