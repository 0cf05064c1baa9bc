/*
 * Wraps an AutoCAD circle held as the base Curve's native object. Center, radius and diameter are
 * read and written through it, so each change acts on the native circle at once.
 */
using System.Diagnostics;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadObjectExtensions;
using OtModel = Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    [DebuggerDisplay("Circle({Radius},({Center.X},{Center.Y},{Center.Z}))")]
    public partial class Circle : Curve
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Circle class.
        /// </summary>
        public Circle() : this(1) { }

        #endregion Constructor

        #region Property

        /// <summary>
        /// The cast yields null when the held curve is not a circle, and every property below would
        /// then throw.
        /// </summary>
        private OtModel.Circle NalCircle
        {
            get { return (GetAcadCurve() as OtModel.Circle); }
        }

        public Point Center
        {
            get { return WrapperExtensions.ToPoint(NalCircle.Center); }
            set { NalCircle.Center = value.GetNativePoint(); }
        }

        public double Radius
        {
            get { return NalCircle.Radius; }
            set { NalCircle.Radius = value; }
        }

        /// <summary>
        /// Diameter and Radius are two views of one native value, so setting Diameter to 4 makes
        /// Radius 2.
        /// </summary>
        public double Diameter
        {
            get { return NalCircle.Diameter; }
            set { NalCircle.Diameter = value; }
        }

        #endregion Property
    }
}
