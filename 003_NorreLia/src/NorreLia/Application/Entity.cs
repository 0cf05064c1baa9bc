/*
 * Wraps a host drawing entity behind a managed type. The host object sits in the Refrence property
 * inherited from DBObject, and every drawing property (color, layer, line type, scale and weight)
 * reads or writes straight through to it, so the wrapper keeps no copy of those values. Name and
 * Group live only in wrapper fields. Intersections come from the host's IntersectWith, called by
 * reflection, and are returned as wrapper points. A copy is made by asking the host for an
 * identity-transformed duplicate and attaching it to a fresh instance of the same type or of a
 * chosen type.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics;
using System.Reflection;

using AcadEntity = Autodesk.AutoCAD.DatabaseServices.Entity;
using AcadIntersect = Autodesk.AutoCAD.DatabaseServices.Intersect;
using AcadLWeight = Autodesk.AutoCAD.DatabaseServices.LineWeight;
using AcadPoint3d = Autodesk.AutoCAD.Geometry.Point3d;
using AcadVector3d = Autodesk.AutoCAD.Geometry.Vector3d;
using AcadPoint3dCollection = Autodesk.AutoCAD.Geometry.Point3dCollection;

using NorreLia.Data;
using NorreLia.Application.Setting;

namespace NorreLia.Application
{
    /// <summary>
    /// Each instance enumerates as a one-item sequence holding itself, so a single entity can be
    /// passed where an IEnumerable&lt;Entity&gt; is expected.
    /// </summary>
    public abstract class Entity : DBObject, IEnumerable<Entity>
    {
        #region Properties

        /// <summary>
        /// Narrows the base reference to the host entity type; a base reference that isn't a host
        /// entity reads back as null through the `as` cast.
        /// </summary>
        internal new AcadEntity Refrence
        {
            get => base.Refrence as AcadEntity;
            set => base.Refrence = value;
        }

        /// <summary>
        /// Holds exactly this instance, added in the constructor, and backs both GetEnumerator
        /// overloads.
        /// </summary>
        private readonly List<Entity> List;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Group;

        #endregion

        #region Constructores

        public Entity() :
            base()
        {
            List = new List<Entity>(1);
            List.Add(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The host fills the point collection in place; IntersectWith is reached by reflection on
        /// the runtime type, with the other entity's host object, the converted mode and two
        /// trailing zero arguments. The hits are ordered by X from largest to smallest, so points
        /// at X = 1, 5 and 3 come back as 5, 3, 1. No hits give an empty array.
        /// </summary>
        public Point[] Intersect(Entity entity, IntersectType type)
        {
            AcadIntersect acadType = NorreLia.Data.Extension.ConvertEnum<AcadIntersect>(type);

            var points = new AcadPoint3dCollection();

            var refrenceType = Refrence.GetType();

            if (IntPtr.Size == 4)
                refrenceType.InvokeMember("IntersectWith", BindingFlags.InvokeMethod, null, Refrence, new object[] { entity.Refrence, acadType, points, 0, 0 });
            else
                refrenceType.InvokeMember("IntersectWith", BindingFlags.InvokeMethod, null, Refrence, new object[] { entity.Refrence, acadType, points, 0, 0 });

            var pointsArray = AutoCADExtention.ToPoints(points);

            pointsArray = (from p in pointsArray
                           orderby p.X descending
                           select p).ToArray();

            return pointsArray;
        }

        public Point[] Intersect(Entity entity)
        {
            return Intersect(entity, IntersectType.OnBoth);
        }

        #endregion

        #region Geometric Properties

        public bool IsPlanar => Refrence.IsPlanar;

        public Extents Extents
        {
            get
            {
                Extents result = new Extents();
                // If the host throws while computing GeometricExtents, the catch keeps the
                // default-constructed Extents, so readers get that value instead of an exception.
                try
                {
                    result = new Extents(Refrence.GeometricExtents);
                }
                catch { }

                return result;
            }
        }
        #endregion

        #region General Properties
        public string Name
        {
            get => _Name;
            set => _Name = value;
        }
        public string Group
        {
            get => _Group;
            set => _Group = value;
        }

        /// <summary>
        /// The three internal hooks are empty here; derived types override them to add behaviour.
        /// </summary>
        internal virtual void SetSystemVariables()
        {
        }

        internal virtual void OnBeforeDraw(Database database)
        {
        }

        internal virtual void OnAfterDraw(Database database)
        {
        }

        public IEnumerator<Entity> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return List.GetEnumerator();
        }

        #endregion

        #region Editor Setting
        [Editable(true)]
        [Category("Drawing")]
        [Editor(typeof(Setting.ColorEditor), typeof(UITypeEditor))]
        [Description("Edit color of entity")]
        public Color Color
        {
            get
            {
                // Each read builds a new wrapper around the host color; assigning the property is
                // what changes the entity.
                var color = Refrence.Color;
                return new Color(color);
            }
            set
            {
                Refrence.Color = value.Refrence;
            }
        }

        [Category("Drawing")]
        [Description("Edit layer of entity")]
        [TypeConverter(typeof(LayerConverter))]
        [DefaultValue("0")]
        [Editable(true)]
        public string Layer
        {
            get
            {
                return Refrence.Layer;
            }
            set
            {
                Refrence.Layer = value;
            }
        }

        [Editor(typeof(LineTypeEditor), typeof(UITypeEditor))]
        [DisplayName("Line Type")]
        [Description("Edit line type of entity")]
        [Editable(true)]
        [Category("Drawing")]
        public string LineType
        {
            get
            {
                return Refrence.Linetype;
            }
            set
            {
                // An empty string is stored as "ByLayer"; null is not equal to string.Empty and is
                // passed through unchanged.
                Refrence.Linetype = value == string.Empty ? "ByLayer" : value;
            }
        }
        [Category("Drawing")]
        [Description("Edit line type scale of entity")]
        [DisplayName("Line Type Scale")]
        [Editable(true)]
        [DefaultValue(1)]
        public double LineTypeScale
        {
            get
            {
                return Refrence.LinetypeScale;
            }
            set
            {
                Refrence.LinetypeScale = value;
            }
        }

        [TypeConverter(typeof(LineWeightConverter))]
        [Description("Edit line weight of entity")]
        [DisplayName("Line Weight")]
        [Editable(true)]
        [Category("Drawing")]
        public LineWeight LineWeight
        {
            get
            {
                // The wrapper and host line-weight enums are mapped through ConvertEnum in both
                // directions.
                return NorreLia.Data.Extension.ConvertEnum<LineWeight>(Refrence.LineWeight);
            }
            set
            {
                Refrence.LineWeight = NorreLia.Data.Extension.ConvertEnum<AcadLWeight>(value);
            }
        }

        #endregion

        /// <summary>
        /// Equality and hashing both follow the host object, so two wrappers around the same host
        /// entity are equal. An argument that isn't an Entity makes the cast throw instead of
        /// returning false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var _obj = (Entity)obj;
            return Refrence.Equals(_obj.Refrence);
        }

        public override int GetHashCode()
        {
            return Refrence.GetHashCode();
        }

        internal Entity copy()
        {
            // Passing true lets CreateInstance use a non-public parameterless constructor. The
            // copy gets its own host object; Name and Group are not carried over.
            var t = GetType();
            var result = Activator.CreateInstance(t, true) as Entity;
            setRefrenceOnCopy(result);

            return result;
        }

        internal Entity copyAs<T>()
        {
            // Any failure returns null. This includes a T that does not derive from Entity: the
            // `as` cast gives null, and setting its reference then throws.
            try
            {
                var result = ((object)Activator.CreateInstance<T>() as Entity);

                setRefrenceOnCopy(result);

                return result;
            }
            catch (Exception)
            {
                return null;
            }

        }

        private void setRefrenceOnCopy(Entity entity)
        {
            // Transforming by the identity matrix yields a separate host entity with the same
            // geometry, which becomes the copy's reference.
            entity.Refrence = Refrence.GetTransformedCopy(Autodesk.AutoCAD.Geometry.Matrix3d.Identity);
        }
    }
}
