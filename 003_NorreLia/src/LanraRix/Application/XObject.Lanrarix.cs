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
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static XObject CreateFrom(object refrence)
        {
            // Resolves the wrapper for a native host object by reflection: it looks for a private
            // static From overload whose single parameter type exactly matches the runtime type. A
            // null argument throws at GetType before any lookup.
            XObject xobject     = null;
            MethodInfo method   = null;
            Type type           = refrence.GetType();
            // The name is captured before the loop changes type, so the error message names the
            // type that was passed in, not the last base type tried.
            string name         = type.Name;

            // Walks up the inheritance chain until an overload matches. A derived native type with
            // no overload of its own is then wrapped by the overload for its nearest mapped
            // ancestor.
            while (method == null)
            {
                // GetMethod with an explicit parameter array matches only exact parameter types.
                // It does not pick an overload through assignability, which is why the loop climbs
                // the chain one base type at a time.
                method = typeof(XObject).GetMethod("From", BindingFlags.Static | BindingFlags.NonPublic, null, new Type[] { type }, null);

                if (method == null)
                {
                    type = type.BaseType;

                    // The walk stops before reaching an abstract base or object. An overload
                    // declared for an abstract type is therefore never reached from here.
                    if (type == null || type.IsAbstract || type == typeof(object)) break;
                }
            }

            // If no overload matches anywhere on the walked chain, this throws.
            if (method == null)
                throw new Exception("Not Implemented " + name + " XObject Method");

            // Value types such as Point3d, ObjectId or Handle arrive boxed in refrence, and Invoke
            // unboxes them for the typed parameter. The "as" cast turns a non-XObject result into
            // null.
            xobject = method.Invoke(null, new object[] { refrence }) as XObject;

            // A matching overload that produced no XObject counts as a missing wrapper class, not
            // a missing method.
            if (xobject == null)
                throw new Exception("Not Implemented " + name + " XObject Class");

            return xobject;
        }

        #endregion



        #region Constructors
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected XObject() : base()
        { }
    
        #endregion
    

        #region Static Methods

        /// <summary>
        /// Each overload below maps one native type to its wrapper type. Adding a native type means
        /// adding an overload here with this name, static and non-public, or CreateFrom will not
        /// find it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.ApplicationServices.Document refrence)
        {
            var xAs = refrence.CreateXObject<Document>();
            return xAs;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.ApplicationServices.DocumentLock refrence)
        {
            var xAs = refrence.CreateXObject<DocumentLock>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.EditorInput.Editor refrence)
        {
            var xAs = refrence.CreateXObject<Editor>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Database refrence)
        {
            var xAs = refrence.CreateXObject<Database>();
            return xAs;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.TransactionManager refrence)
        {
             var xAs = refrence.CreateXObject<TransactionManager>();
             return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Transaction refrence)
        {
            var xAs = refrence.CreateXObject<Transaction>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.BlockTable refrence)
        {
            var xAs = refrence.CreateXObject<BlockTable>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.BlockTableRecord refrence)
        {
            var xAs = refrence.CreateXObject<BlockTableRecord>();
            return xAs;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.TextStyleTable refrence)
        {
            var xAs = refrence.CreateXObject<TextStyleTable>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord refrence)
        {
            // Table records map to wrappers without the "TableRecord" suffix: TextStyleTableRecord
            // becomes TextStyle, and likewise LineType and DimensionStyle below.
            var xAs = refrence.CreateXObject<TextStyle>();
            return xAs;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.LinetypeTable refrence)
        {
            var xAs = refrence.CreateXObject<LineTypeTable>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord refrence)
        {
            var xAs = refrence.CreateXObject<LineType>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.DimStyleTable refrence)
        {
            var xAs = refrence.CreateXObject<DimensionStyleTable>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.DimStyleTableRecord refrence)
        {
            var xAs = refrence.CreateXObject<DimensionStyle>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.ObjectId refrence)
        {
            var xAs = refrence.CreateXObject<ObjectId>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.DBDictionary refrence)
        {
            var xAs = refrence.CreateXObject<DBDictionary>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Xrecord refrence)
        {
            var xAs = refrence.CreateXObject<XRecord>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.ResultBuffer refrence)
        {
            var xAs = refrence.CreateXObject<ResultBuffer>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.TypedValue refrence)
        {
            var xAs = refrence.CreateXObject<TypedValue>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Handle refrence)
        {
            var xAs = refrence.CreateXObject<Handle>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Extents3d refrence)
        {
            // Extents3d maps to the Extents wrapper.
            var xAs = refrence.CreateXObject<Extents>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Line refrence)
        {
            var xAs = refrence.CreateXObject<Line>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Arc refrence)
        {
            var xAs = refrence.CreateXObject<Arc>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Circle refrence)
        {           
            var xAs = refrence.CreateXObject<Circle>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Ellipse refrence)
        {           
            var xAs = refrence.CreateXObject<Ellipse>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Polyline refrence)
        {
            var xAs = refrence.CreateXObject<Polyline>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Polyline3d refrence)
        {
            var xAs = refrence.CreateXObject<Polyline3d>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Ray refrence)
        {
            var xAs = refrence.CreateXObject<Ray>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Xline refrence)
        {
            var xAs = refrence.CreateXObject<Xline>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Spline refrence)
        {            
            var xAs = refrence.CreateXObject<Spline>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Solid3d refrence)
        {
            // Solid3d maps to the Solid wrapper.
            var xAs = refrence.CreateXObject<Solid>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Region refrence)
        {
            var xAs = refrence.CreateXObject<Region>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Section refrence)        
        {
            var xAs = refrence.CreateXObject<Section>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Surface refrence)        
        {
            var xAs = refrence.CreateXObject<Surface>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.SubentityId refrence)
        {
            var xAs = refrence.CreateXObject<SubentityId>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Leader refrence)        
        {
            var xAs = refrence.CreateXObject<Leader>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.MText refrence)        
        {
            var xAs = refrence.CreateXObject<MText>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.DBText refrence)        
        {
            // DBText maps to the Text wrapper.
            var xAs = refrence.CreateXObject<Text>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Hatch refrence)        
        {
            var xAs = refrence.CreateXObject<Hatch>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.Dimension refrence)        
        {
            var xAs = refrence.CreateXObject<Dimension>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.AlignedDimension refrence)        
        {
            var xAs = refrence.CreateXObject<AlignedDimension>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.DatabaseServices.RotatedDimension refrence)        
        {
            var xAs = refrence.CreateXObject<RotatedDimension>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.GraphicsInterface.FontDescriptor refrence)        
        {
            var xAs = refrence.CreateXObject<FontDescriptor>();
            return xAs;
        }

        /// <summary>
        /// From here on, native geometry types map to geometry wrappers, several of them in the
        /// Geometry namespace. These are separate from the database entity wrappers that share a
        /// short name, such as Line versus Geometry.Line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Point3d refrence)        
        {
            var xAs = refrence.CreateXObject<Point>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Vector3d refrence)        
        {
            var xAs = refrence.CreateXObject<Vector>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Matrix3d refrence)        
        {
            var xAs = refrence.CreateXObject<Matrix>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Line3d refrence)        
        {
            // The unbounded Line3d maps to Geometry.Xline. The bounded LineSegment3d below maps to
            // Geometry.Line.
            var xAs = refrence.CreateXObject<Geometry.Xline>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.LineSegment3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Line>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Tolerance refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Tolerance>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.BoundBlock3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Bound>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Plane refrence)        
        {
            // The fully qualified name keeps this wrapper apart from the host's own Plane type.
            var xAs = refrence.CreateXObject<Geometry.Global.Plane>();
            return xAs;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.CircularArc3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Circular>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.EllipticalArc3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Elliptical>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.PointOnCurve3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.PointOnCurve>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.PolylineCurve3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Polyline>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.CompositeCurve3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Composite>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.CompositeParameter refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.CompositeParameter>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Ray3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Ray>();
            return xAs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.NurbCurve3d refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Nurb>();
            return xAs;
        }
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        static XObject From(Autodesk.AutoCAD.Geometry.Interval refrence)        
        {
            var xAs = refrence.CreateXObject<Geometry.Interval>();
            return xAs;
        }
        
        #endregion
    }
}
