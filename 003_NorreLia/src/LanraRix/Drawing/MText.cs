#region

using Autodesk.AutoCAD.DatabaseServices;

using LanraRix.Application;
using LanraRix.Geometry;

#endregion

// Namespace
namespace LanraRix.Drawing
{
    #region Class header

    // Provides objects represented mtext entities in DrawingDatabase.
    public class MText : Entity
    {
        #region Base members

        /// <summary>
        /// The reference is read as an AutoCAD MText.
        /// </summary>
        protected MText
        (
            object reference

        ) : base(reference)
        {
            // Initialize runs after the base constructor and sets the attachment, so every wrapped
            // MText is changed to MiddleCenter.
            Initialize();
        }

        #endregion

        #region Instance properties of Reference

        // Dynamic: Gets the reference of the object.
        private new Autodesk.AutoCAD.DatabaseServices.MText
            Reference => base.Ref<Autodesk.AutoCAD.DatabaseServices.MText>();

        #endregion

        #region Instance members

        // This member initializes the current object in a consistent state.
        private void Initialize()
        {
            // This writes to the underlying entity whenever it is wrapped, so any attachment it
            // had before is replaced.
            Attachment = LanraRix.Application.AttachmentPoint.MiddleCenter;
        }

        #endregion

        #region Instance properties of class

        // Static: Gets or sets the contents as string of class. 
        public string Contents
        {
            get => Reference.Contents;
            set => Reference.Contents = value;
        }

        // Static: Gets or sets the contents as Rich Text Format of class. 
        public string RTF
        {
            // Contents and RTF are two views of the same text, so setting one replaces the other.
            get => Reference.ContentsRTF;
            set => Reference.ContentsRTF = value;
        }

        // Static: Gets or sets the width of class.
        public double Width
        {
            get => Reference.Width;
            set => Reference.Width = value;
        }

        // Static: Gets or sets the height of class.
        public double Height
        {
            get => Reference.Height;
            set => Reference.Height = value;
        }

        // Static: Gets or sets the rotation of class.
        public double Rotation
        {
            get => Reference.Rotation;
            set => Reference.Rotation = value;
        }

        // Static: Gets the actual height of class.
        public double ActualHeight
        {
            // Read only: the height of the text as laid out, which can differ from the Height that
            // was set.
            get => Reference.ActualHeight;
        }

        // Static: Gets or sets the height that was specified for this text.
        public double TextHeight
        {
            get => Reference.TextHeight;
            set => Reference.TextHeight = value;
        }

        // Static: Gets or sets an object ID used for text style.
        public LanraRix.Application.ObjectId StyleId
        {
            get => Reference.TextStyleId.Ref<LanraRix.Application.ObjectId>();
            set => Reference.TextStyleId = value.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
        }
        
        // Static: Get or sets the location within graphics area.
        public Point Location
        {
            get => Reference.Location.Ref<Point>();
            set => Reference.Location = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
        }

        // Static: Gets or sets the direction vector of object.
        public Vector Direction
        {
            get => Reference.Direction.Ref<Vector>();
            // The getter uses Ref while the setter uses As, so the two directions do not convert
            // the vector the same way.
            set => Reference.Direction = value.As<Autodesk.AutoCAD.Geometry.Vector3d>();
        }

        // Static: Gets or sets the attachment point of class.
        public LanraRix.Application.AttachmentPoint Attachment
        {
            // The enums are converted by As in both directions, so their members must stay
            // aligned.
            get => Reference.Attachment.As<LanraRix.Application.AttachmentPoint>();
            set => Reference.Attachment = value.As<Autodesk.AutoCAD.DatabaseServices.AttachmentPoint>();
        }

        #endregion

        #region Instance services of class

        #endregion
    }

    #endregion
}
