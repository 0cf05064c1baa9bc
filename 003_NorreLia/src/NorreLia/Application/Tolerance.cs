/*
 * Wraps an AutoCAD geometry tolerance: the constructor builds it from vector and point thresholds,
 * and the properties read them back.
 */
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
    public struct Tolerance
    {
        #region Members
        /// <summary>
        /// A default-constructed struct leaves this as a default AutoCAD Tolerance.
        /// </summary>
        Autodesk.AutoCAD.Geometry.Tolerance AutoCADTolerance;
        #endregion
        #region Initializer
        public Tolerance(double equalVector, double equalPoint)
        {
            AutoCADTolerance = new Autodesk.AutoCAD.Geometry.Tolerance(equalVector, equalPoint);
        }
        #endregion
        #region Properties
        internal Autodesk.AutoCAD.Geometry.Tolerance Refrence { get => AutoCADTolerance; }
        public double EqualPoint => Refrence.EqualPoint;
        public double EqualVector => Refrence.EqualVector;

        #endregion
    }
}
