#region


using Autodesk.AutoCAD.DatabaseServices;

using LanraRix.Application;

#endregion

// Namespace
namespace LanraRix.Drawing
{
    #region Class header

    // Provides objects represented mesh entities in DrawingDatabase.
    public class Mesh : Entity
    {
        #region Base members

        /// <summary>
        /// The reference is read back as an AutoCAD PolygonMesh, so it must be one.
        /// </summary>
        public Mesh(Application.PolyMeshType type, int columns, int rows, Geometry.Points points, bool columnsClosed, bool rowsClosed) : this(new PolygonMesh(type.As<Autodesk.AutoCAD.DatabaseServices.PolyMeshType>(), columns, rows, points.Ref<Autodesk.AutoCAD.Geometry.Point3dCollection>(), columnsClosed, rowsClosed)) { }
        protected Mesh
        (
            object reference
        ) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Instance properties of Reference

        // Dynamic: Gets the reference of the object.
        private new PolygonMesh
            Reference => base.Ref<PolygonMesh>();

        #endregion

        #region Instances members

        // This member initializes the current object in a consistent state.
        private void Initialize()
        {
        }

        #endregion

        #region Instances properties of class

        // Static: Gets or sets the size of mesh in north direction.
        public short NSize
        {
            // The vertex count in the N direction, taken from the AutoCAD mesh.
            get { return Reference.NSize; }
            set { Reference.NSize = value; }
        }

        // Static: Gets or sets the size of mesh in east direction.
        public short MSize
        {
            get { return Reference.MSize; }
            set { Reference.MSize = value; }
        }

        // Static: Gets or sets the type of mesh.
        public LanraRix.Application.PolyMeshType PolyMeshType
        {
            // The two enum types are converted both ways with As, so their members must
            // correspond.
            get { return Reference.PolyMeshType.As<LanraRix.Application.PolyMeshType>(); }
            set { Reference.PolyMeshType = value.As<Autodesk.AutoCAD.DatabaseServices.PolyMeshType>(); }
        }

        #endregion

        #region Instance services of class

        // Dynamic: Closes the mesh in EAST direction.
        public void MakeMClosed()
        {
            // This acts on the drawing entity right away; there is no separate way in this class
            // to undo it.
            Reference.MakeMClosed();
        }

        // Dynamic: Closes the mesh in NORTH direction.
        public void MakeNClosed()
        {
            Reference.MakeNClosed();
        }

        #endregion
    }

    #endregion
}
