/*
 * Beam frame that pairs a beam section with a beam section category and derives an angle from four
 * elements of the coordinate array it inherits.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Civil.ConcreteElements
{
    public class BeamFrame : Frame
    {
        public BeamFrame()
        {
            _Category = new BeamSectionCategory();
        }

        public BeamSection Section { get; set; }
        public BeamSectionCategory Category
        {
            get
            {
                // Uses as, so a category of another type in the inherited field reads as null.
                return _Category as BeamSectionCategory;
            }
            private set
            {
                _Category = value;
            }
        }
        public double Angle
        {
            get
            {
                // Arctangent of (element 1 − element 4) / (element 0 − element 3), in radians
                // between −π/2 and π/2; elements 0,0 and 2,2 give 1 and π/4.
                var angle = Math.Atan((TwoPointCoordinate[1] - TwoPointCoordinate[4]) / (TwoPointCoordinate[0] - TwoPointCoordinate[3]));
                return angle;
            }
        }
        public double ConstraintsParameter { get; set; }
    }
}
