/*
 * Builds a native lightweight polyline from 3D points. Each point's X and Y become a vertex with
 * zero bulge and width, in the order given. The closed flag is applied after all vertices are
 * added.
 */
namespace LanraRix.Drawing
{
	public class Flat : Curve
	{
		public Flat(Geometry.Points points, bool closed) : this(GetReference(points, closed)) { }
		protected Flat(object reference) : base(reference)
		{
			Initialize();
		}

		Autodesk.AutoCAD.DatabaseServices.Polyline Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.Polyline>();

		void Initialize()
		{

		}

		public double Length => Reference.Length;

		static Autodesk.AutoCAD.DatabaseServices.Polyline GetReference(Geometry.Points points, bool closed)
		{
			var result = new Autodesk.AutoCAD.DatabaseServices.Polyline();
			var nativePoints = points.Ref<Autodesk.AutoCAD.Geometry.Point3dCollection>();
			var count = nativePoints.Count;
			for (int i = 0; i < count; i++)
			{
				var point = nativePoints[i];
				var twoDpoint = new Autodesk.AutoCAD.Geometry.Point2d(point.X, point.Y);
				// Elevation is overwritten on each pass, so the last point's Z wins. For example,
				// points at Z 0, 2 and 5 give elevation 5. Empty input leaves a polyline with no
				// vertices.
				result.Elevation = point.Z;
				result.AddVertexAt(i, twoDpoint, 0, 0, 0);  // bulge, start & end width
			}
			result.Closed = closed;
			return result;
		}
	}
}
