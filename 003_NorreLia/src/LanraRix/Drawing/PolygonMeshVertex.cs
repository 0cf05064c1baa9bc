#region

using Autodesk.AutoCAD.DatabaseServices;
using LanraRix.Application;
using LanraRix.Geometry;

#endregion

// Namespace

namespace LanraRix.Drawing
{
    #region Class header

    // Provides objects represented polygon mesh vertex entities in DrawingDatabase.
    public class PolygonMeshVertex : Vertex
    {
        #region Base members

        /// <summary>
        /// The reference must be an AutoCAD PolygonMeshVertex.
        /// </summary>
        protected PolygonMeshVertex
        (
            object reference
        ) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Instance properties of Reference

        // Dynamic: Gets the reference of the object.
        private new Autodesk.AutoCAD.DatabaseServices.PolygonMeshVertex
            Reference => Ref<Autodesk.AutoCAD.DatabaseServices.PolygonMeshVertex>();

        #endregion

        #region Instance members

        // This member initializes the current object in a consistent state.
        private void Initialize()
        {
        }

        #endregion

        #region Instance properties of class

        // Static: Gets or sets the position of class.
        public Geometry.Point Position
        {
            // Reads and writes the vertex position on the drawing entity.
            get => Reference.Position.Ref<Geometry.Point>();
            set => Reference.Position = value.Ref<Autodesk.AutoCAD.Geometry.Point3d>();
        }

        // Static: Gets the type information of class.
        public LanraRix.Application.Vertex3dType Type
        {
            // Read only; the vertex type comes from the AutoCAD entity.
            get => Reference.VertexType.As<LanraRix.Application.Vertex3dType>();
        }

        #endregion

        #region Instance service of class

        #endregion
    }

    #endregion
}
