/*
 * Wraps AutoCAD database and geometry objects in library types. Entity holds an AutoCAD entity
 * through the inherited Refrence and offers drawing properties, intersection, extents and copying.
 * Matrix and Plane hold an AutoCAD Matrix3d or Plane built from the wrapper Point, Vector and Line
 * types. Property reads and writes go straight to the wrapped object, so they show its current
 * state and need Refrence to be set first. Entity enumerates as a one-item sequence of itself, so
 * a single entity can be passed where a collection of entities is expected.
 */
using System;
using NorreLia.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using System.Diagnostics;
using System.Windows;
using System.Linq;
using NorreLia.Data;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Diagnostics.Contracts;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Xml.Serialization;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using System.Drawing;
using Autodesk.AutoCAD.Runtime;

namespace NorreLia.Application
{
    public abstract class Entity : DBObject, IEnumerable<Entity>
    {
        /// <summary>
        /// Holds only this instance, added in the constructor, and backs both GetEnumerator
        /// methods.
        /// </summary>
        private readonly List<Entity> List;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string name;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string group;

        public Entity() : base()
        {
            // Capacity 1 fits the single item; nothing else is ever added, so enumerating an
            // entity yields exactly one element.
            List = new List<Entity>(1);
            List.Add(this);
        }

        /// <summary>
        /// Hides the base Refrence with a typed view: the getter casts with as, so it returns null
        /// when the base holds a DBObject that is not an AutoCAD entity.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.Entity Refrence
        {
            get { return base.Refrence as Autodesk.AutoCAD.DatabaseServices.Entity; }
            set { base.Refrence = value; }
        }

        /// <summary>
        /// Converts the wrapper enum, then calls IntersectWith by reflection on the runtime type of
        /// the wrapped object. It passes the other entity's wrapped object, a collection to fill
        /// and two zero ints, and returns the filled points sorted by X.
        /// </summary>
        public Point[] Intersect(Entity entity, IntersectType type)
        {
            Autodesk.AutoCAD.DatabaseServices.Intersect autoCADIntersect = type.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.Intersect>();
            var points = new Autodesk.AutoCAD.Geometry.Point3dCollection();

            //so, intersectwith doesnt have its definition in current sdk:2.5.2, build should be target x64 
            var clransInstance = this.Refrence.GetType();
            // IntersectWith is found by name at run time, so InvokeMember throws if no member of
            // that name accepts these five arguments.
            if (IntPtr.Size == 4)
                clransInstance.InvokeMember("IntersectWith", System.Reflection.BindingFlags.InvokeMethod, null, this.Refrence, new Object[] { entity.Refrence, autoCADIntersect, points, default(int), default(int) });
            else
                clransInstance.InvokeMember("IntersectWith", System.Reflection.BindingFlags.InvokeMethod, null, this.Refrence, new Object[] { entity.Refrence, autoCADIntersect, points, default(int), default(int) });

            var retPoints = points.ToPoints();
            //order points by the X value.
            retPoints = retPoints.OrderByDescending(p => p.X).ToArray();
            return retPoints;
        }

        public Point[] Intersect(Entity entity)
        {
            // Uses OnBoth, so only points lying on both entities as drawn are returned.
            return Intersect(entity, IntersectType.OnBoth);
        }

        public bool IsPlanar
        {
            get
            {
                return Refrence.IsPlanar;
            }
        }

        public Extents Extents
        {
            get
            {
                // Starts with a default Extents so there is a value to return if reading
                // GeometricExtents throws.
                Extents extents = new Extents();
                // Any exception is swallowed, so a caller receives default-constructed extents and
                // cannot tell a failure from them.
                try { extents = new Extents(Refrence.GeometricExtents); }
                catch
                {
                    //this for multisegment lines where many prpoerties may throw exception
                    return extents;
                }
                return extents;
            }
        }

        public string Name
        {
            get => name;
            set => name = value;
        }
        public string Group
        {
            get => group;
            set => group = value;
        }

        /// <summary>
        /// These three hooks are empty here; a derived entity that does not override them adds no
        /// work at those points.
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


        #region            - ienumerable -

        /// <summary>
        /// Yields this entity alone, through the single-item List.
        /// </summary>
        public IEnumerator<Entity> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return List.GetEnumerator();
        }

        #endregion - ienumerable -

        #region          - main properties  -

        /// <summary>
        /// Each read wraps the entity's current AutoCAD color in a new Color object; setting stores
        /// the given value's Refrence on the entity.
        /// </summary>
        [Category("Drawing")]
        [Editable(true)]
        [Description("Edit color of entity")]
        [Editor(typeof(NorreLia.Application.Setting.ColorEditor), typeof(UITypeEditor))]
        public Color Color
        {
            get
            {
                return new Color(Refrence.Color);
            }
            set
            {
                Refrence.Color = value.Refrence;
            }
        }

        /// <summary>
        /// Reads and writes the layer name directly; DefaultValue "0" only tells a property grid
        /// which value counts as the default.
        /// </summary>
        [Category("Drawing")]
        [TypeConverter(typeof(NorreLia.Application.Setting.LayerConverter))]
        [Description("Edit layer of entity")]
        [Editable(true)]
        [DefaultValue("0")]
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

        [Editable(true)]
        [Editor(typeof(NorreLia.Application.Setting.LineTypeEditor), typeof(UITypeEditor))]
        [Description("Edit line type of entity")]
        [Category("Drawing")]
        [DisplayName("Line Type")]
        public string LineType
        {
            get
            {
                return Refrence.Linetype;
            }
            // An empty string becomes "ByLayer"; any other value, null included, is passed through
            // unchanged.
            set { Refrence.Linetype = value == string.Empty ? "ByLayer" : value; }
        }

        [DisplayName("Line Type Scale")]
        [Description("Edit line type scale of entity")]
        [Editable(true)]
        [DefaultValue(1)]
        [Category("Drawing")]
        public double LineTypeScale
        {
            get
            {
                return Refrence.LinetypeScale;
            }
            set { Refrence.LinetypeScale = value; }
        }

        [DisplayName("Line Weight")]
        [Description("Edit line weight of entity")]
        [Editable(true)]
        [Category("Drawing")]
        [TypeConverter(typeof(NorreLia.Application.Setting.LineWeightConverter))]
        public LineWeight LineWeight
        {
            // Both directions map between the wrapper and AutoCAD LineWeight enums with
            // ConvertEnum.
            get { return Refrence.LineWeight.ConvertEnum<LineWeight>(); }
            set { Refrence.LineWeight = value.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.LineWeight>(); }
        }

        #endregion       - main properties  -

        #region - overriing -

        /// <summary>
        /// Equality and the hash code both come from the wrapped objects, so two wrappers around
        /// the same AutoCAD object compare equal and hash alike; null or a non-Entity argument
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Entity entity = obj as Entity;
            if (entity == null)
                return false;
            return Refrence.Equals(entity.Refrence);
        }
        public override int GetHashCode()
        {
            return Refrence.GetHashCode();
        }

        #endregion - overriing -


        #region - methods -

        /// <summary>
        /// Create a new derived instance of this entity
        /// </summary>
        internal Entity copy()
        {
            // Passing true lets CreateInstance use a non-public parameterless constructor of the
            // runtime type.
            Type entityType = GetType();
            // The new instance is of the same derived type as this one and then receives a copy of
            // this entity's geometry.
            Entity entity = Activator.CreateInstance(entityType, true) as Entity;
            setRefrenceOnCopy(entity);
            return entity;
        }
        internal Entity copyAs<T>()
        {
            Entity entity;
            try
            {
                // Uses T's public parameterless constructor. If T is not an Entity, as yields
                // null, the next call throws, and the catch turns that into a null result.
                entity = Activator.CreateInstance<T>() as Entity;
                setRefrenceOnCopy(entity);
                return entity;
            }
            catch (System.Exception) { }
            // Reached whenever creation or copying threw, so callers must check for null.
            return null;
        }
        private void setRefrenceOnCopy(Entity entity)
        {
            // An identity transform changes nothing, so GetTransformedCopy gives a new AutoCAD
            // entity with the same geometry. The copy is not the same object as the original, so
            // Equals between original and copy depends on how the AutoCAD objects compare.
            entity.Refrence = this.Refrence.GetTransformedCopy(Autodesk.AutoCAD.Geometry.Matrix3d.Identity);
        }
        #endregion - methods -

    }
    /// <summary>
    /// Wraps an AutoCAD Matrix3d value; each static factory builds it with the matching Matrix3d
    /// factory and wraps it with From.
    /// </summary>
    public class Matrix
    {
        #region - constructors -

        public Matrix(double[] data)
        {
            // The array goes straight to the Matrix3d constructor as its elements, and ToArray
            // returns them through Matrix3d.ToArray.
            Refrence = new Autodesk.AutoCAD.Geometry.Matrix3d(data);
        }

        #endregion - constructors -

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Autodesk.AutoCAD.Geometry.Matrix3d refrence;

        internal Autodesk.AutoCAD.Geometry.Matrix3d Refrence
        {
            get => refrence;
            private set => refrence = value;
        }

        private Matrix(Autodesk.AutoCAD.Geometry.Matrix3d autoCADMatrix3d)
        {
            Refrence = autoCADMatrix3d;
        }

        /// <summary>
        /// From and To convert between the wrapper and the AutoCAD matrix; To just returns the
        /// stored value.
        /// </summary>
        internal static Matrix From(Autodesk.AutoCAD.Geometry.Matrix3d autoCADMatrix3d)
        {
            Matrix matrix = new Matrix(autoCADMatrix3d);
            return matrix;
        }
        internal static Autodesk.AutoCAD.Geometry.Matrix3d To(Matrix matrix)
        {
            return matrix.Refrence;
        }

        public double[] ToArray() { return Refrence.ToArray(); }

        public static Matrix Displacement(Vector vector)
        {
            Autodesk.AutoCAD.Geometry.Vector3d refrenceVector = vector.Refrence;
            Autodesk.AutoCAD.Geometry.Matrix3d refrenceMatrix3d = Autodesk.AutoCAD.Geometry.Matrix3d.Displacement(refrenceVector);

            Matrix matrix = Matrix.From(refrenceMatrix3d);
            return matrix;
        }

        public static Matrix Mirroring(Line line)
        {
            // ToLine3d gives a temporary AutoCAD Line3d that this method disposes once the mirror
            // matrix is built.
            Autodesk.AutoCAD.Geometry.Line3d refrenceLine = line.ToLine3d();
            Autodesk.AutoCAD.Geometry.Matrix3d refrenceMatrix3d = Autodesk.AutoCAD.Geometry.Matrix3d.Mirroring(refrenceLine);

            Matrix matrix = Matrix.From(refrenceMatrix3d);

            // Disposing after Mirroring is enough: Matrix3d is a value type, so the returned
            // matrix does not depend on the line.
            refrenceLine.Dispose();
            return matrix;
        }

        public static Matrix Mirroring(Point point)
        {
            Autodesk.AutoCAD.Geometry.Point3d refrencePoint = point.Refrence;
            // Mirrors through a point, sending each point p to 2·center − p.
            Autodesk.AutoCAD.Geometry.Matrix3d refrenceMatrix3d = Autodesk.AutoCAD.Geometry.Matrix3d.Mirroring(refrencePoint);

            Matrix matrix = Matrix.From(refrenceMatrix3d);
            return matrix;
        }

        public static Matrix Scaling(double factor, Point center)
        {
            Autodesk.AutoCAD.Geometry.Point3d refrenceCenter = center.Refrence;
            Autodesk.AutoCAD.Geometry.Matrix3d refrenceMatrix3d = Autodesk.AutoCAD.Geometry.Matrix3d.Scaling(factor, refrenceCenter);

            Matrix matrix = Matrix.From(refrenceMatrix3d);
            return matrix;
        }

        /// <summary>
        /// The wrapper takes the center before the axis, but Matrix3d.Rotation wants angle, axis,
        /// center, so the order is swapped in the call. The angle is in radians; for example, π/2
        /// about the Z axis through the origin maps (1,0,0) to (0,1,0).
        /// </summary>
        public static Matrix Rotation(double angle, Point center, Vector axis)
        {
            Autodesk.AutoCAD.Geometry.Point3d refrenceCenter = center.Refrence;
            Autodesk.AutoCAD.Geometry.Vector3d refrenceAxis = axis.Refrence;

            Autodesk.AutoCAD.Geometry.Matrix3d refrenceMatrix3d = Autodesk.AutoCAD.Geometry.Matrix3d.Rotation(angle, refrenceAxis, refrenceCenter);

            Matrix matrix = Matrix.From(refrenceMatrix3d);
            return matrix;
        }

        public static Matrix Projection(Plane plane, Vector direction)
        {
            Autodesk.AutoCAD.Geometry.Plane refrencePlane = plane.Refrence;
            Autodesk.AutoCAD.Geometry.Vector3d refrenceDirection = direction.Refrence;

            // Projects points along direction onto plane.
            Autodesk.AutoCAD.Geometry.Matrix3d refrenceMatrix3d = Autodesk.AutoCAD.Geometry.Matrix3d.Projection(refrencePlane, refrenceDirection);

            Matrix matrix = Matrix.From(refrenceMatrix3d);

            return matrix;
        }
    }
    /// <summary>
    /// Wraps an AutoCAD Geometry Plane; the public constructor builds it from an origin point and a
    /// normal vector.
    /// </summary>
    public class Plane
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Autodesk.AutoCAD.Geometry.Plane refrence;

        public Plane(Point origin, Vector normal)
        {
            Autodesk.AutoCAD.Geometry.Point3d refrencePoint = origin.Refrence;
            Autodesk.AutoCAD.Geometry.Vector3d refrenceVector = normal.Refrence;

            Refrence = new Autodesk.AutoCAD.Geometry.Plane(refrencePoint, refrenceVector);
        }

        internal Plane(Autodesk.AutoCAD.Geometry.Plane autoCADPlane)
        {
            Refrence = autoCADPlane;
        }

        internal Autodesk.AutoCAD.Geometry.Plane Refrence
        {
            get => refrence;
            private set => refrence = value;
        }

        public Point PointOnPlane
        {
            get
            {
                // Each read converts the AutoCAD point into a new wrapper Point.
                return Refrence.PointOnPlane.ToPoint();
            }
        }
        public Vector Normal
        {
            get
            {
                return Refrence.Normal.ToVector();
            }
        }
        /// <summary>
        /// Disposes the wrapped AutoCAD plane; PointOnPlane, Normal and Matrix.Projection all read
        /// through Refrence, so call this only after the plane's last use.
        /// </summary>
        public void Dispose()
        {
            Refrence.Dispose();
        }

    }
}
