#region


using Autodesk.AutoCAD.DatabaseServices;

#endregion

// Namespace

namespace LanraRix.Drawing
{
    #region Class header

    // Provides objects represented vertex entities in DrawingDatabase.
    public class Vertex : Entity
    {
        #region Base members

        /// <summary>
        /// The base class for vertex wrappers; the reference is read as an AutoCAD Vertex.
        /// </summary>
        protected Vertex
        (
            object reference

        ) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Instance properties of Reference

        // Dynamic: Gets the reference of the object.
        private new Autodesk.AutoCAD.DatabaseServices.Vertex
            Reference => base.Ref<Autodesk.AutoCAD.DatabaseServices.Vertex>();

        #endregion

        #region Instance members

        // This member initializes the current object in a consistent state.
        private void Initialize()
        {
        }

        #endregion

        #region Instance properties of class

        #endregion

        #region Instance services of class

        #endregion
    }

    #endregion
}
