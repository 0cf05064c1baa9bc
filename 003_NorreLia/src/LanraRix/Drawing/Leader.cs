/*
 * Wraps a native leader. Its vertices are reached through LeaderVertices, which reads and appends
 * vertices on the parent's native leader at each call and keeps no copy. The annotation offset,
 * vertical text mode and dimension style map to native members. Annotation is only stored on the
 * wrapper.
 */
namespace LanraRix.Drawing
{
	public class Leader : Curve
	{
		protected Leader(object reference) : base(reference)
		{
			Initialize();
		}

		Autodesk.AutoCAD.DatabaseServices.Leader Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.Leader>();

		void Initialize()
		{

		}

		/// <summary>
		/// Created on first access and then reused, so each leader has exactly one vertex view.
		/// </summary>
		LeaderVertices _Vertices;
		public LeaderVertices Vertices
		{
			get
			{
				if (_Vertices == null)
				{
					_Vertices = new LeaderVertices(this);
				}
				return _Vertices;
			}
		}

		/// <summary>
		/// This is a plain property of the wrapper. Nothing here writes it to the native leader.
		/// </summary>
		public Entity Annotation { get; set; }

		public Geometry.Vector AnnotationOffset { get => Reference.AnnotationOffset.Ref<Geometry.Vector>(); set => Reference.AnnotationOffset = value.Ref<Autodesk.AutoCAD.Geometry.Vector3d>(); }

		/// <summary>
		/// The native Dimtad int is mapped onto the enum, so the enum values must be the native
		/// numbers.
		/// </summary>
		public Application.DimensionTextVerticalMode VerticalTextMode { get => Reference.Dimtad.As<Application.DimensionTextVerticalMode>(); set => Reference.Dimtad = (int)value; }

		public Application.ObjectId DimensionStyleId { get => Reference.DimensionStyle.As<Application.ObjectId>(); set => Reference.DimensionStyle = value.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectId>(); }
	}

	public class LeaderVertices
	{
		internal LeaderVertices(Leader parent)
		{
			Parent = parent;
		}

		public Leader Parent { get; private set; }
		/// <summary>
		/// Read from the native leader on each call, so the count reflects vertices added elsewhere
		/// too.
		/// </summary>
		public int Count { get { return Parent.Ref<Autodesk.AutoCAD.DatabaseServices.Leader>().NumVertices; } }

		/// <summary>
		/// The index goes straight to VertexAt, so range checking is left to the native leader.
		/// </summary>
		public Geometry.Point this[int i]
		{
			get
			{
				var native = Parent.Ref<Autodesk.AutoCAD.DatabaseServices.Leader>().VertexAt(i);
				var result = native.Ref<Geometry.Point>();
				return result;
			}
		}

		public Geometry.Point First
		{
			get
			{
				var leader = Parent.Ref<Autodesk.AutoCAD.DatabaseServices.Leader>();
				var result = leader.FirstVertex.Ref<Geometry.Point>();
				return result;
			}
		}

		public Geometry.Point Last
		{
			get
			{
				var leader = Parent.Ref<Autodesk.AutoCAD.DatabaseServices.Leader>();
				var result = leader.LastVertex.Ref<Geometry.Point>();
				return result;
			}
		}

		/// <summary>
		/// Appends after the current last vertex and increases Count by one.
		/// </summary>
		public void Add(Geometry.Point point)
		{
			var native = point.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
			Parent.Ref<Autodesk.AutoCAD.DatabaseServices.Leader>().AppendVertex(native);
		}
	}
}
