/*
 * Turns a native AutoCAD object into its library wrapper. CreateFrom reads the runtime type of the
 * native object and uses reflection to find one of the private static From overloads declared here
 * that takes that type, moving to base types when none is found. The chosen overload passes the
 * native object to CreateXObject with the matching wrapper type, so the overloads together form
 * the whole native-to-wrapper table. Geometry values such as points, vectors and curves go through
 * the same path as database objects.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Lanrarix.Application.Global;
using LanraRix.Data;
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
    public abstract class XObject : Proxy
    {
        #region Static Factory
        
        /// <summary>
        /// A null refrence throws a NullReferenceException at GetType before any lookup runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XObject CreateFrom(object refrence)
        {
            XObject xobject     = null;
            MethodInfo method   = null;
            Type type           = refrence.GetType();
            // Captured before the loop changes type, so both error messages below name the runtime
            // type that was passed in, not the last base type tried.
            string name         = type.Name;

            // Walk example: for a native type with no From overload whose base is Line, the first
            // lookup fails, type becomes Line, and the second lookup finds From(Line). The walk
            // stops at a null, abstract or System.Object base, so an abstract base is never looked
            // up even if it has an overload; for struct types it ends at the abstract
            // System.ValueType.
            while (method == null)
            {
                // Searches only static non-public methods named From on XObject, so a public or
                // instance overload is never found.
                method = typeof(XObject).GetMethod("From", BindingFlags.Static | BindingFlags.NonPublic, null, new Type[] { type }, null);

                if (method == null)
                {
                    type = type.BaseType;

                    if (type == null || type.IsAbstract || type == typeof(object)) break;
                }
            }

            // Thrown when the walk ends without finding a matching overload.
            if (method == null)
                throw new Exception("Not Implemented " + name + " XObject Method");

            // Calls the overload with the native object as its one argument; an exception thrown
            // inside it reaches the caller wrapped in a TargetInvocationException.
            xobject = method.Invoke(null, new object[] { refrence }) as XObject;

            // Null here means the overload returned null, because every overload is declared to
            // return XObject.
            if (xobject == null)
                throw new Exception("Not Implemented " + name + " XObject Class");

            return xobject;
        }

        #endregion



        #region Constructors
    
        /// <summary>
        /// Protected on an abstract class, so instances exist only as subclasses such as the
        /// wrapper types named below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected XObject() : base()
        { }
    
        #endregion
    

        #region Static Methods

        /// <summary>
        /// Nothing calls these overloads directly. CreateFrom finds them by the name From with
        /// static non-public binding, so renaming one, making it public or changing its parameter
        /// type makes that native type fail with the Not Implemented error. Supporting a new native
        /// type means adding an overload here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.ApplicationServices.Document refrence)
        {
            return refrence.CreateXObject<Document>();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.ApplicationServices.DocumentLock refrence)
        {
            return refrence.CreateXObject<DocumentLock>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.EditorInput.Editor refrence)
        {
            return refrence.CreateXObject<Editor>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Database refrence)
        {
            return refrence.CreateXObject<Database>();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.TransactionManager refrence)
        {
             return refrence.CreateXObject<TransactionManager>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Transaction refrence)
        {
            return refrence.CreateXObject<Transaction>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.BlockTable refrence)
        {
            return refrence.CreateXObject<BlockTable>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.BlockTableRecord refrence)
        {
            return refrence.CreateXObject<BlockTableRecord>();
        }
        
        /// <summary>
        /// Table wrappers keep the native name, but record types map to shorter wrapper names:
        /// TextStyleTableRecord to TextStyle, LinetypeTableRecord to LineType and
        /// DimStyleTableRecord to DimensionStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.TextStyleTable refrence)
        {
            return refrence.CreateXObject<TextStyleTable>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord refrence)
        {
            return refrence.CreateXObject<TextStyle>();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.LinetypeTable refrence)
        {
            return refrence.CreateXObject<LineTypeTable>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord refrence)
        {
            return refrence.CreateXObject<LineType>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.DimStyleTable refrence)
        {
            return refrence.CreateXObject<DimensionStyleTable>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.DimStyleTableRecord refrence)
        {
            return refrence.CreateXObject<DimensionStyle>();
        }

        /// <summary>
        /// Struct arguments such as ObjectId, TypedValue, Handle and Extents3d reach CreateFrom
        /// boxed in its object parameter, and Invoke unboxes them into the overload's parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.ObjectId refrence)
        {
            return refrence.CreateXObject<ObjectId>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.DBDictionary refrence)
        {
            return refrence.CreateXObject<DBDictionary>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Xrecord refrence)
        {
            return refrence.CreateXObject<XRecord>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.ResultBuffer refrence)
        {
            return refrence.CreateXObject<ResultBuffer>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.TypedValue refrence)
        {
            return refrence.CreateXObject<TypedValue>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Handle refrence)
        {
            return refrence.CreateXObject<Handle>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Extents3d refrence)
        {
            return refrence.CreateXObject<Extents>();
        }

        /// <summary>
        /// Entity overloads start here; each native entity class maps to a wrapper with the same
        /// short name, except for the cases noted below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Line refrence)
        {
            return refrence.CreateXObject<Line>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Arc refrence)
        {
            return refrence.CreateXObject<Arc>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Circle refrence)
        {           
            return refrence.CreateXObject<Circle>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Ellipse refrence)
        {           
            return refrence.CreateXObject<Ellipse>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Polyline refrence)
        {
            return refrence.CreateXObject<Polyline>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Polyline3d refrence)
        {
            return refrence.CreateXObject<Polyline3d>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Ray refrence)
        {
            return refrence.CreateXObject<Ray>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Xline refrence)
        {
            return refrence.CreateXObject<Xline>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Spline refrence)
        {            
            return refrence.CreateXObject<Spline>();
        }

        /// <summary>
        /// Solid3d maps to the wrapper named Solid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Solid3d refrence)
        {
            return refrence.CreateXObject<Solid>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Region refrence)
        {
            return refrence.CreateXObject<Region>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Section refrence)        
        {
            return refrence.CreateXObject<Section>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Surface refrence)        
        {
            return refrence.CreateXObject<Surface>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.SubentityId refrence)
        {
            return refrence.CreateXObject<SubentityId>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Leader refrence)        
        {
            return refrence.CreateXObject<Leader>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.MText refrence)        
        {
            return refrence.CreateXObject<MText>();
        }

        /// <summary>
        /// DBText maps to the wrapper named Text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.DBText refrence)        
        {
            return refrence.CreateXObject<Text>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Hatch refrence)        
        {
            return refrence.CreateXObject<Hatch>();
        }

        /// <summary>
        /// Because CreateFrom tries the runtime type first, an AlignedDimension or RotatedDimension
        /// goes to its own overload below and not to this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Dimension refrence)        
        {
            return refrence.CreateXObject<Dimension>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.AlignedDimension refrence)        
        {
            return refrence.CreateXObject<AlignedDimension>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.RotatedDimension refrence)        
        {
            return refrence.CreateXObject<RotatedDimension>();
        }

        /// <summary>
        /// FontDescriptor comes from the GraphicsInterface namespace rather than DatabaseServices,
        /// but it is resolved in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.GraphicsInterface.FontDescriptor refrence)        
        {
            return refrence.CreateXObject<FontDescriptor>();
        }

        /// <summary>
        /// Geometry overloads start here, mapping Point3d, Vector3d and Matrix3d to Point, Vector
        /// and Matrix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Point3d refrence)        
        {
            return refrence.CreateXObject<Point>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Vector3d refrence)        
        {
            return refrence.CreateXObject<Vector>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Matrix3d refrence)        
        {
            return refrence.CreateXObject<Matrix>();
        }

        /// <summary>
        /// Line3d, an unbounded line, maps to Geometry.Xline, and LineSegment3d maps to
        /// Geometry.Line; the Geometry qualifier keeps these apart from the Line and Xline wrappers
        /// used by the entity overloads above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Line3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Xline>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.LineSegment3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Line>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Tolerance refrence)        
        {
            return refrence.CreateXObject<Geometry.Tolerance>();
        }

        /// <summary>
        /// BoundBlock3d maps to Geometry.Bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.BoundBlock3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Bound>();
        }

        /// <summary>
        /// The plane wrapper is qualified with Geometry.Global, not with Geometry alone like the
        /// other geometry overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Plane refrence)        
        {
            return refrence.CreateXObject<Geometry.Global.Plane>();
        }


        /// <summary>
        /// Arc curves map to wrappers named by shape alone: CircularArc3d to Circular here, and
        /// EllipticalArc3d to Elliptical in the next overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.CircularArc3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Circular>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.EllipticalArc3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Elliptical>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.PointOnCurve3d refrence)        
        {
            return refrence.CreateXObject<Geometry.PointOnCurve>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.PolylineCurve3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Polyline>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.CompositeCurve3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Composite>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.CompositeParameter refrence)        
        {
            return refrence.CreateXObject<Geometry.CompositeParameter>();
        }

        /// <summary>
        /// Ray3d goes to Geometry.Ray, a different wrapper from the database Ray used above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Ray3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Ray>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.NurbCurve3d refrence)        
        {
            return refrence.CreateXObject<Geometry.Nurb>();
        }
        

        /// <summary>
        /// Interval is the last entry and maps to Geometry.Interval; any native type added after it
        /// needs its own overload, like the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Interval refrence)        
        {
            return refrence.CreateXObject<Geometry.Interval>();
        }
        
        #endregion
    }
}
