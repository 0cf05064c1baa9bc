/*
 * Wraps a native hatch. The wrapper sets the pattern, scale, normal, elevation and associativity,
 * adds boundary loops taken from entity ids, and asks the native hatch to evaluate. HatchArea
 * pairs a vertex-built polyline with a separately created Hatch.
 */
namespace LanraRix.Drawing
{
	public class Hatch : Entity
	{
		public Hatch() : this(new Autodesk.AutoCAD.DatabaseServices.Hatch()) { }
		protected Hatch(object reference) : base(reference)
		{
			Initialize();
		}

		Autodesk.AutoCAD.DatabaseServices.Hatch Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.Hatch>();

		void Initialize()
		{

		}

		public Geometry.Vector Normal { get => Reference.Normal.Ref<Geometry.Vector>(); set => Reference.Normal = value.Ref<Autodesk.AutoCAD.Geometry.Vector3d>(); }
		public double Elevation { get => Reference.Elevation; set => Reference.Elevation = value; }
		public double Scale { get => Reference.PatternScale; set => Reference.PatternScale = value; }
		public bool Associative { get => Reference.Associative; set => Reference.Associative = value; }

		public void SetPattern(string name)
		{
			// The pattern type is fixed to PreDefined, so the name must be one of the predefined
			// pattern names.
			Reference.SetHatchPattern(Autodesk.AutoCAD.DatabaseServices.HatchPatternType.PreDefined, name);
		}
		/// <summary>
		/// Each call adds one loop of default type. The ids are gathered into a single native
		/// collection, so all the given entities together bound that loop.
		/// </summary>
		public void AppendLoop(System.Collections.Generic.IEnumerable<Application.ObjectId> objectIds)
		{
			var collection = new Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection();
			Data.Extension.ToSet(objectIds).ForEach(e => collection.Add(e.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectId>()));
			Reference.AppendLoop(Autodesk.AutoCAD.DatabaseServices.HatchLoopTypes.Default, collection);
		}
		public void Evaluate(bool underEstimateNumLines)
		{
			Reference.EvaluateHatch(true);
		}
	}

	/// <summary>
	/// The constructor creates a fresh Hatch but appends no loop and sets no pattern. Callers must
	/// configure the Hatch themselves.
	/// </summary>
	public class HatchArea : Polyline
	{
		public HatchArea(System.Collections.Generic.IEnumerable<Geometry.Point> vertices) : base(vertices, true)
		{
			Hatch = new Hatch();
		}

		public Hatch Hatch { get; set; }
	}
}
