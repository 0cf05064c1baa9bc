/*
 * Abstract base for line members defined by two end nodes. It holds labels, sections, mass, story
 * and design settings. Its main computation builds the three local axis unit vectors from the
 * I-to-J direction and a rotation angle. Sorting and ToString are based on the label.
 */
using BuildingModel.Assignments;
using BuildingModel.DesignResult;
using BuildingModel.GeometryExtensions;
using BuildingModel.Loads;
using BuildingModel.Section;
using BuildingModel.UnitConvertion;
using MathNet.Spatial.Euclidean;
using MathNet.Spatial.Units;
using System;
using UnitsNet;
using UnitsNet.Units;
using Angle = MathNet.Spatial.Units.Angle;

namespace BuildingModel.Structure
{
    public abstract class Frame : FrameAssignments, IComparable
    {
        private string _label;
        private Node _nodeI;
        private Node _nodeJ;
        private eLineType _lineType;
        private IFrameSection _analysisSection;
        private IFrameSection _designSection;
        private FrameAutoSelectList _autoSelectList;
        private double _massPerLength;
        private eFrameDesignProcedure _designProcedure;
        private Story _story;
        private string _uniqueName;

        public string Label
        {
            get => this._label;
            set => this._label = value;
        }

        public Node NodeI
        {
            get => this._nodeI;
            set => this._nodeI = value;
        }

        public Node NodeJ
        {
            get => this._nodeJ;
            set => this._nodeJ = value;
        }
        public eLineType LineType
        {
            get => this._lineType;
            set => this._lineType = value;
        }

        public IFrameSection AnalysisSection
        {
            get => this._analysisSection;
            set => this._analysisSection = value;
        }

        public IFrameSection DesignSection
        {
            get => this._designSection;
            set => this._designSection = value;
        }
        /// <summary>
        /// Recomputed on every read from the 3D segment returned by GetLineSegment3D.
        /// </summary>
        public double Length
        {
            get
            {
                var length = this.GetLineSegment3D().Length;
                return length;
            }
        }

        public double MassPerLength
        {
            get => this._massPerLength;
            set => this._massPerLength = value;
        }

        public eFrameDesignProcedure DesignProcedure
        {
            get => this._designProcedure;
            set => this._designProcedure = value;
        }

        public Story Story
        {
            get => this._story;
            set => this._story = value;
        }

        public string UniqueName
        {
            // Falls back to story name plus label when no explicit name is set. For example, story
            // "L3" and label "C12" give "L3C12". With no story, the result is just the label.
            get => string.IsNullOrEmpty(this._uniqueName) ? this.Story?.Name + Label : this._uniqueName;
            set => this._uniqueName = value;
        }
        public FrameAutoSelectList AutoSelectList
        {
            get => this._autoSelectList;
            set => this._autoSelectList = value;
        }

        public UnitVector3D[] GetLocalAxisUnitVectors(double angle)
        {
            var unitVectors = new UnitVector3D[3];

            if (this._nodeI == null || this._nodeJ == null)
                return unitVectors;

            // An infinite tolerance makes Create accept any length and normalize it.
            var v1Unsigned = UnitVector3D.Create(this._nodeJ.LocX - this._nodeI.LocX, this._nodeJ.LocY - this._nodeI.LocY, this._nodeJ.LocZ - this._nodeI.LocZ, double.PositiveInfinity);

            Point3D p1 = new Point3D(0, 0, 0);//global axis
            Point3D p2 = new Point3D(v1Unsigned.X, v1Unsigned.Y, v1Unsigned.Z);
            Point3D p3;
            // The helper point must not lie on axis 1. Vertical members are offset along X; all
            // others are offset along Z.
            if (v1Unsigned.X == 0 && v1Unsigned.Y == 0)
                p3 = new Point3D(v1Unsigned.X + 1, v1Unsigned.Y, v1Unsigned.Z);
            else
                p3 = new Point3D(v1Unsigned.X, v1Unsigned.Y, v1Unsigned.Z + 1);

            Plane plane = Plane.FromPoints(p1, p2, p3);
            UnitVector3D v1 = plane.Normal;
            var v2Unsigned = v1Unsigned.Rotate(v1, Angle.FromDegrees(90));

            // Axis 2 is flipped so its Z is positive. When it is horizontal, its Y is made
            // positive instead, with a 1e-10 tolerance.
            var z = v2Unsigned.Z;
            var y = v2Unsigned.Y;
            if (z == 0)
            {
                if (y < 0 - 0.0000000001)
                {
                    v2Unsigned = v1Unsigned.Rotate(v1, Angle.FromDegrees(-90));
                }
            }
            else
            {
                if (z < 0 - 0.0000000001)
                {
                    v2Unsigned = v1Unsigned.Rotate(v1, Angle.FromDegrees(-90));
                }
            }

            // The user angle rotates axis 2 about axis 1 only after the orientation is fixed, so
            // angle 0 always starts from the upward-pointing axis 2.
            v2Unsigned = v2Unsigned.Rotate(v1Unsigned, Angle.FromDegrees(angle));
            var v3Unsigned = v2Unsigned.Rotate(v1Unsigned, Angle.FromDegrees(90));

            unitVectors[0] = v1Unsigned;
            unitVectors[1] = v2Unsigned;
            unitVectors[2] = v3Unsigned;
            return unitVectors;
        }
        /// <summary>
        /// Uses the member's own LocalAxis2Angle.
        /// </summary>
        public UnitVector3D[] GetLocalAxisUnitVectors()
        {
            return GetLocalAxisUnitVectors(this.LocalAxis2Angle);
        }


        public override string ToString()
        {
            return this._label + " " + base.ToString();
        }
        /// <summary>
        /// Throws if other is not a Frame or if this label is null.
        /// </summary>
        public int CompareTo(object other)
        {
            return this.Label.CompareTo(((Frame)other).Label);
        }
        /// <summary>
        /// Starts with line type and design procedure set to Unknown and no auto-select list.
        /// </summary>
        protected Frame()
        {
            this._lineType = eLineType.Unknown;
            this._autoSelectList = null;
            this._designProcedure = eFrameDesignProcedure.Unknown;
        }
    }
}
