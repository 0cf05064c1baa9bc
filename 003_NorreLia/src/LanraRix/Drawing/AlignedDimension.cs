/*
 * Wraps a native aligned dimension. Its three points pass through Ref conversions between the
 * program's Point and the native Point3d on every get and set, and the oblique angle passes
 * through unchanged. No value is cached in this wrapper.
 */
namespace LanraRix.Drawing
{
	public class AlignedDimension : Dimension
	{
		protected AlignedDimension(object reference) : base(reference)
		{
			Initialize();
		}

		/// <summary>
		/// Passes a default, null reference up the constructor chain instead of creating a native
		/// aligned dimension here.
		/// </summary>
		public AlignedDimension() : this(default) { }

		Autodesk.AutoCAD.DatabaseServices.AlignedDimension Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.AlignedDimension>();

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
	}
}
