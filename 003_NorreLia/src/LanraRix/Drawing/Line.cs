#region

using Autodesk.AutoCAD.DatabaseServices;
using LanraRix.Geometry;

#endregion

// Namespace
namespace LanraRix.Drawing
{
    #region Class header

    // Provides objects represented line entities in DrawingDatabase.
    public class Line : Curve
    {
        #region Base members

        /// <summary>
        /// The reference object is handed to the base, which keeps it; the properties below read it
        /// back through Ref as an AutoCAD line.
        /// </summary>
        public Line(Point start, Point end) : this(new Autodesk.AutoCAD.DatabaseServices.Line(start.Ref<Autodesk.AutoCAD.Geometry.Point3d>(), end.Ref<Autodesk.AutoCAD.Geometry.Point3d>())) { }
        protected Line
        (
            object reference
        ) : base(reference)
		{
			// Runs after the base constructor, so the reference is already in place.
			Initialize();
		}

        #endregion

        #region Instance properties of Reference

        // Dynamic: Gets the reference of the object.
        private new Autodesk.AutoCAD.DatabaseServices.Line
            Reference => base.Ref<Autodesk.AutoCAD.DatabaseServices.Line>();

        #endregion

        #region Instance members

        // This member initializes the current object in a consistent state.
        private void Initialize()
        {
        }

        #endregion

        #region Instance properties of class

        // Static: Gets or sets the start point of class.
        public Geometry.Point Start
        {
            // Every get goes to the underlying AutoCAD line, so a value read here is never cached
            // and shows later edits to the entity.
            get { return Reference.StartPoint.Ref<Geometry.Point>(); }
            // Assigning writes the point straight onto the drawing entity.
            set { Reference.StartPoint = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>(); }
        }

        // Static: Gets or sets the end point of class.
        public Geometry.Point End
        {
            get { return Reference.EndPoint.Ref<Geometry.Point>(); }
            set { Reference.EndPoint = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>(); }
        }

        // Static: Gets the middle point of class.
        public Geometry.Point Middle
        {
            get
            {
                // Uses the midpoint of each axis; for example, start (0,0,0) and end (4,2,6) give
                // (2,1,3).
                var x = (EndPoint.X + StartPoint.X) / 2;
                var y = (EndPoint.Y + StartPoint.Y) / 2;
                var z = (EndPoint.Z + StartPoint.Z) / 2;

                Geometry.Point middle = new Geometry.Point(x, y, z);

                return middle;

            }
        }

        // Static: Gets the length of class.
        public double Length
        {
            // The length comes from the AutoCAD line, not from the Start and End points of this
            // wrapper.
            get { return Reference.Length; }
        }

        // Static: Gets the angle from X axis to projection of vector on XY plane, in [-pi,pi], radians.
        public double Angle
        {
            // Per the AutoCAD line, measured in radians in the XY plane, so the Z part of the line
            // is ignored.
            get { return Reference.Angle; }
        }

        // Static: Gets the vector from StartPoint to EndPoint of class.
        public Geometry.Vector Delta
        {
            // End minus Start; its length equals Length.
            get { return Reference.Delta.Ref<Geometry.Vector>(); }
        }
        
        // Static: Gets the normal vector of the plane of class.
        public Geometry.Vector Normal
        {
            get { return Reference.Normal.Ref<Geometry.Vector>(); }
        }

        #endregion

        #region Instance services of class

        #endregion
    }

    #endregion
}
