/*
 * Wraps native dimension and point entities. Dimension covers the text content, height, rotation,
 * justification modes, style and text position for every dimension kind. RotatedDimension adds the
 * extension-line points, oblique angle and dimension-line rotation. Dot wraps a native DBPoint.
 * Each class re-reads its native object through Ref on every property access, so the wrappers hold
 * no state of their own.
 */
namespace LanraRix.Drawing
{
	public class Dimension : Entity
	{
		protected Dimension(object reference) : base(reference)
		{
			Initialize();
		}

		/// <summary>
		/// Each subclass declares its own private Reference of the more specific native type. This
		/// one only reaches members shared by all dimensions.
		/// </summary>
		Autodesk.AutoCAD.DatabaseServices.Dimension Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.Dimension>();

		void Initialize()
		{

		}

		public string Contents
		{
			get => Reference.DimensionText;
			set => Reference.DimensionText = value;
		}

		/// <summary>
		/// Maps to the native Dimtxt override, the text height.
		/// </summary>
		public double Height
		{
			get => Reference.Dimtxt;
			set => Reference.Dimtxt = value;
		}

		public double TextRotation
		{
			get => Reference.TextRotation;
			set => Reference.TextRotation = value;
		}

		/// <summary>
		/// The native int value is mapped onto the program's enum, so the enum's values must be
		/// the native numbers.
		/// </summary>
		public Application.DimensionTextVerticalMode VerticalMode
		{
			get => Reference.Dimjust.As<Application.DimensionTextVerticalMode>();
			set => Reference.Dimjust = (int)value;
		}

		public Application.DimensionTextHorizontalMode HorizontalMode
		{
			get => Reference.Dimtad.As<Application.DimensionTextHorizontalMode>();
			set => Reference.Dimtad = (int)value;
		}

		/// <summary>
		/// Follows the same int-to-enum mapping as the two modes above, so the enum values must
		/// match the native Dimtmove numbers.
		/// </summary>
		public Application.DimensionTextMoveMode MoveMode
		{
			get => Reference.Dimtmove.As<Application.DimensionTextMoveMode>();
			set => Reference.Dimtmove = (int)value;
		}

		/// <summary>
		/// Converts between the program's ObjectId and the native ObjectId in both directions.
		/// </summary>
		public Application.ObjectId StyleId
		{
			get => Reference.DimensionStyle.Ref<Application.ObjectId>();
			set => Reference.DimensionStyle = value.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
		}

		/// <summary>
		/// This is the position of the dimension text, not a point of the measured geometry.
		/// </summary>
		public Geometry.Point Location
		{
			get => Reference.TextPosition.Ref<Geometry.Point>();
			set => Reference.TextPosition = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
		}
	}

	public class RotatedDimension : Dimension
	{
		protected RotatedDimension(object reference) : base(reference)
		{
			Initialize();
		}

		Autodesk.AutoCAD.DatabaseServices.RotatedDimension Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.RotatedDimension>();

		void Initialize()
		{

		}

		public Geometry.Point DimensionPoint
		{
			get => Reference.DimLinePoint.Ref<Geometry.Point>();
			set => Reference.DimLinePoint = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
		}
		public Geometry.Point From
		{
			get => Reference.XLine1Point.Ref<Geometry.Point>();
			set => Reference.XLine1Point = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
		}
		public Geometry.Point To
		{
			get => Reference.XLine2Point.Ref<Geometry.Point>();
			set => Reference.XLine2Point = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
		}
		public double Oblique
		{
			get => Reference.Oblique;
			set => Reference.Oblique = value;
		}

		/// <summary>
		/// This is the native rotation angle of the dimension line, kept in radians as AutoCAD
		/// stores it.
		/// </summary>
		public double Rotation
		{
			get => Reference.Rotation;
			set => Reference.Rotation = value;
		}
	}

	public class Dot : Entity
	{
		/// <summary>
		/// Converts the given point to a Point3d and builds a new native DBPoint there, so this
		/// constructor never wraps an existing entity.
		/// </summary>
		public Dot(Geometry.Point position) : this(new Autodesk.AutoCAD.DatabaseServices.DBPoint(position.Ref<Autodesk.AutoCAD.Geometry.Point3d>())) { }
		protected Dot(object reference) : base(reference)
		{
			Initialize();
		}

		Autodesk.AutoCAD.DatabaseServices.DBPoint Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.DBPoint>();

		void Initialize()
		{

		}

		public double Thickness
		{
			get => Reference.Thickness;
			set => Reference.Thickness = value;
		}

		public Geometry.Point Position
		{
			get => Reference.Position.Ref<Geometry.Point>();
			set => Reference.Position = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
		}
	}
}
