using System;
using NorreLia.Data;
using System.Linq;
using System.Collections;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using NorreLia.Application.Setting;
using CadObjectExtensions;

namespace NorreLia.Application
{
    /// <summary>
    /// Represents to AutoCAD entity.
    /// </summary>
    public abstract class Entity : DBObject, IEnumerable<Entity>
    {
        readonly List<Entity> childs = new List<Entity>();

        /// <summary>
        /// Gets the native AutoCAD entity.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Entity GetNativeEntity()
        {
            // Returns null when the stored reference is not an AutoCAD Entity; members that use it
            // then throw a NullReferenceException.
            return base.Refrence as Autodesk.AutoCAD.DatabaseServices.Entity;
        }

        /// <summary>
        /// Sets the native AutoCAD entity.
        /// </summary>
        internal void SetNativeEntity(Autodesk.AutoCAD.DatabaseServices.Entity value)
        {
            base.Refrence = value;
        }

        /// <summary>
        /// Determines whether (or not) this instance 
        /// intersect with specified entity.
        /// </summary>
        /// <param name="entity">An entity to intersect with.</param>
        /// <param name="type">Type of intersection to measure.</param>
        public Point[] Intersect(Entity entity, IntersectType type)
        {
            // The wrapper's IntersectType is mapped onto AutoCAD's Intersect enum before the call,
            // so both enums must keep matching members.
            var intersectWith = type.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.Intersect>();

            // AutoCAD fills this collection in place; if the entities do not cross, it stays empty
            // and an empty array is returned.
            var intersectionPoints = new Autodesk.AutoCAD.Geometry.Point3dCollection();

            // A 4-byte pointer means a 32-bit process; both branches below pass the same
            // arguments, so the result does not depend on this check.
            var isX86 = IntPtr.Size == 4;

            var type1 = GetNativeEntity().GetType();

            if (isX86)
            {
                // IntersectWith is called by name through reflection rather than bound at compile
                // time, so the call is resolved against the runtime type of the native entity.
                type1.InvokeMember(
                    "IntersectWith",
                    BindingFlags.InvokeMethod,
                    null, GetNativeEntity(),
                    new object[] { entity.GetNativeEntity(), intersectWith, intersectionPoints, 0, 0 }
                    );
            }
            else
            {
                type1.InvokeMember(
                    "IntersectWith",
                    BindingFlags.InvokeMethod,
                    null, GetNativeEntity(),
                    new object[] { entity.GetNativeEntity(), intersectWith, intersectionPoints, 0, 0 }
                    );
            }

            var points = intersectionPoints.ToPointArray();

            // Intersection points come back ordered by X from largest to smallest, so callers that
            // take the first point get the rightmost crossing; points with equal X keep the order
            // AutoCAD returned them in.
            points = points.OrderByDescending(p => p.X).ToArray();

            return points;
        }

        /// <summary>
        /// Determines whether (or not) this instance 
        /// intersect with specified entity.
        /// </summary>
        /// <param name="entity">An entity to intersect with.</param>
        /// <remarks>Default type is <c>IntersectType.OnBoth</c></remarks>
        public Point[] Intersect(Entity entity)
        {
            return Intersect(entity, IntersectType.OnBoth);
        }

        /// <summary>
        /// Determines whether (or not) this entity is planar.
        /// </summary>
        public bool IsPlanar
        {
            get { return GetNativeEntity().IsPlanar; }
        }

        /// <summary>
        /// Gets the 3D extents (bounding box) of entity.
        /// </summary>
        public Extents Extents
        {
            get
            {
                // If the native entity has no geometric extents, AutoCAD throws; the exception is
                // swallowed and a default Extents is returned instead, so callers cannot tell a
                // failure from an empty box.
                var extents = default(Extents);

                try
                {
                    extents = new Extents(GetNativeEntity().GeometricExtents);
                }
                catch
                { }

                return extents;
            }
        }

        /// <summary>
        /// Gets or sets name of entity.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets group of entity.
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// Sets system variables before draw entity.
        /// </summary>
        internal virtual void SetSystemVariables()
        { }

        /// <summary>
        /// Happened before entity draw.
        /// </summary>
        /// <param name="database">A database to holds system variables.</param>
        internal virtual void OnBeforeDraw(Database database)
        { }

        /// <summary>
        /// Happened after entity draw.
        /// </summary>
        /// <param name="database">A database to holds system variables.</param>
        internal virtual void OnAfterDraw(Database database)
        { }

        ///<summary>
        ///Returns an enumerator that iterates through the collection.
        ///</summary>
        ///<returns>A <see cref="T:System.Collections.Generic.IEnumerator`1"></see> that can be used 
        ///to iterate through the collection.</returns>
        public IEnumerator<Entity> GetEnumerator()
        {
            // Enumerates only the child list, which starts empty; enumerating the entity itself
            // yields the children, not the entity.
            return childs.GetEnumerator();
        }

        ///<summary>
        ///Returns an enumerator that iterates through a collection.
        ///</summary>
        ///<returns>
        ///An <see cref="T:System.Collections.IEnumerator"></see> object
        ///that can be used to iterate through the collection.
        ///</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return childs.GetEnumerator();
        }

        /// <summary>
        /// Gets or sets color of this Entity.
        /// </summary>
        [Description("Edit color of entity")]
        [Editor(typeof(ColorValueEditor), typeof(UITypeEditor))]
        [Category("Drawing")]
        [Editable(true)]
        public Color Color
        {
            get { return new Color(GetNativeEntity().Color); }
            set { GetNativeEntity().Color = value.AutoCadColor; }
        }

        /// <summary>
        /// Gets or sets layer of this Entity.
        /// </summary>
        [TypeConverter(typeof(LayerConverter))]
        [Description("Edit layer of entity")]
        [DefaultValue("0")]
        [Category("Drawing")]
        [Editable(true)]
        public string Layer
        {
            get { return GetNativeEntity().Layer; }
            set { GetNativeEntity().Layer = value; }
        }

        /// <summary>
        /// Gets or sets line type of this Entity.
        /// </summary>
        [Editor(typeof(LineTypeEditor), typeof(UITypeEditor))]
        [Description("Edit line type of entity")]
        [DisplayName("Line Type")]
        [Category("Drawing")]
        [Editable(true)]
        public string LineType
        {
            get { return GetNativeEntity().Linetype; }
            // An empty string is stored as "ByLayer" so clearing the field in the property grid
            // makes the entity follow its layer's line type.
            set { GetNativeEntity().Linetype = value == string.Empty ? "ByLayer" : value; }
        }

        /// <summary>
        /// Gets or sets line type scale of this Entity.
        /// </summary>
        [Description("Edit line type scale of entity")]
        [DisplayName("Line Type Scale")]
        [DefaultValue(1)]
        [Category("Drawing")]
        [Editable(true)]
        public double LineTypeScale
        {
            get { return GetNativeEntity().LinetypeScale; }
            set { GetNativeEntity().LinetypeScale = value; }
        }

        /// <summary>
        /// Gets or sets line weight of this Entity.
        /// </summary>
        [TypeConverter(typeof(LineWeightConverter))]
        [Description("Edit line weight of entity")]
        [DisplayName("Line Weight")]
        [Category("Drawing")]
        [Editable(true)]
        public LineWeight LineWeight
        {
            // Line weight is converted by enum member between the wrapper's LineWeight and
            // AutoCAD's, in both directions, so the two enums must stay aligned.
            get { return GetNativeEntity().LineWeight.ConvertEnum<LineWeight>(); }
            set { GetNativeEntity().LineWeight = value.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.LineWeight>(); }
        }

        /// <summary>
        /// Compare  Entities if they are equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var entity = obj as Entity;

            if (entity == null)
                return false;

            // Equality and hashing both defer to the native entity, so two wrappers around the
            // same native object are equal and hash alike.
            return GetNativeEntity().Equals(entity.GetNativeEntity());
        }

        /// <summary>
        /// Serves as a hash function for Entities, 
        /// suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        public override int GetHashCode()
        {
            return GetNativeEntity().GetHashCode();
        }

        /// <summary>
        /// Creates a wrapper of the same runtime type, allowing a non-public parameterless
        /// constructor, and gives it a copy of the native entity.
        /// </summary>
        internal Entity CreateCopy()
        {
            var entityType = GetType();

            var entity = Activator.CreateInstance(entityType, true) as Entity;

            PourInto(entity);

            return entity;
        }

        /// <summary>
        /// Returns null when T cannot be created, is not an Entity, or copying the native entity
        /// fails; all exceptions are swallowed.
        /// </summary>
        internal Entity CreateEntity<T>()
        {
            try
            {
                var typeInstance = Activator.CreateInstance<T>() as Entity;

                PourInto(typeInstance);

                return typeInstance;
            }
            catch (Exception) { }

            return null;
        }

        void PourInto(Entity entity)
        {
            // Transforming by the identity matrix yields an unmoved copy of the native entity, so
            // the new wrapper never shares the original native object.
            entity.SetNativeEntity(GetNativeEntity().GetTransformedCopy(Matrix3d.Identity));
        }
    }
}
