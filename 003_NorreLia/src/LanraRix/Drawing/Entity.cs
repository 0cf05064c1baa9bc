/*
 * Base wrapper for native drawing entities. It exposes the linetype, color, layer and owning block
 * through the program's types, and applies a matrix either in place or to a copy. Entities is a
 * set collection of these wrappers.
 */
namespace LanraRix.Drawing
{
	public class Entity : Application.DBObject
	{
		protected Entity(object reference) : base(reference)
		{
			Initialize();
		}

		Autodesk.AutoCAD.DatabaseServices.Entity Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.Entity>();

		void Initialize()
		{

		}

		/// <summary>
		/// Empty by default. Overrides can act when this entity is appended to a database or to a
		/// block table record within a transaction.
		/// </summary>
		protected internal virtual void OnAppend(Application.Database database, Application.Transaction transaction)
		{

		}

		protected internal virtual void OnAppend(Application.BlockTableRecord database, Application.Transaction transaction)
		{

		}

		public Application.ObjectId LineTypeId
		{
			get => Reference.LinetypeId.Ref<Application.ObjectId>();
			set => Reference.LinetypeId = value.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
		}

		public Color Color
		{
			get => Reference.Color.Ref<Color>();
			set => Reference.Color = value.Ref<Autodesk.AutoCAD.Colors.Color>();
		}

		public string Layer
		{
			get => Reference.Layer;
			set => Reference.Layer = value;
		}

		public Application.ObjectId BlockId => Reference.BlockId.Ref<Application.ObjectId>();

		/// <summary>
		/// Changes the native entity itself. Use Transformed to leave the original untouched.
		/// </summary>
		public void Transform(Geometry.Matrix transform)
		{
			var nativeTransform = transform.Ref<Autodesk.AutoCAD.Geometry.Matrix3d>();
			Reference.TransformBy(nativeTransform);
		}

		/// <summary>
		/// GetTransformedCopy builds a new native entity, and the copy is wrapped through Ref, so
		/// the caller gets a separate object.
		/// </summary>
		public Entity Transformed(Geometry.Matrix transform)
		{
			var nativeTransform = transform.Ref<Autodesk.AutoCAD.Geometry.Matrix3d>();
			var nativeResult = Reference.GetTransformedCopy(nativeTransform);
			var result = nativeResult.Ref<Entity>();
			return result;
		}
	}

	public class Entities : Data.Set<Entity>
	{
		public Entities() : base() { }
	}
}
