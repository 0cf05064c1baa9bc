/*
 * Wraps an AutoCAD bounding box and returns its lower and upper corners as Dot objects instead of
 * plain points.
 */
using LanraRix.Application;
using Autodesk.AutoCAD.DatabaseServices;

namespace LanraRix.Drawing
{
    public class Extents : Disposable
    {

        protected Extents(object reference) : base(reference)
        {
            Initialize();
        }

        private Extents3d Reference { get { return Ref<Extents3d>(); } }

        private void Initialize()
        {

        }


        /// <summary>
        /// Minimum holds the box's smallest X, Y and Z values, and Maximum holds the largest.
        /// </summary>
        public Dot Minimum { get { return Reference.MinPoint.Ref<Dot>(); } }
        public Dot Maximum { get { return Reference.MaxPoint.Ref<Dot>(); } }
    }
}
