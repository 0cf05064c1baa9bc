/*
 * Area is a planar structural element that keeps its label, section, story, auto-select list, node
 * list and an optional stored area value. GetArea returns the stored value when it is positive,
 * and otherwise measures the polygon formed by the element's 3D line segments. UniqueName falls
 * back to a name built from the story and the label when none has been set. CompareTo orders areas
 * by label.
 */
using BuildingModel.Assignments;
using BuildingModel.GeometryExtensions;
using BuildingModel.Section;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BuildingModel.Structure
{
    public class Area : AreaAssignments, IComparable
    {
        private string _label;
        private IAreaSection _section;
        private AreaAutoSelectList _areaAutoSelectList;
        private string _uniqueName;
        private Story _story;
        /// <summary>
        /// Zero means no area has been supplied; the constructor starts it at 0.0 so GetArea uses
        /// the geometry until a positive value is assigned.
        /// </summary>
        private double _areaByEtabs;

        public double AreaByEtabs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _areaByEtabs; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _areaByEtabs = value; }
        }

        public double GetArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only a strictly positive stored value is returned; 12.5 comes back unchanged,
                // while 0 or a negative value falls through to the geometric calculation.
                if (_areaByEtabs > 0)
                {
                    return _areaByEtabs;
                }
                else
                {
                    // The polygon area is recomputed from the segments on every read and is not
                    // cached.
                    var value = this.GetLineSegment3Ds().GetPolygonArea();
                    return value;
                }
            }
        }

        private List<Node> _nodes;
        public List<Node> Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _nodes;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _nodes = value;
        }

        public string Label
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _label;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _label = value;
        }

        public IAreaSection Section
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _section;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _section = value;
        }

        public string UniqueName
        {
            // With no explicit name (null or empty), story "S2" and label "F10" give "S2F10"; with
            // no story the null-conditional yields null, which concatenates as empty and leaves
            // just the label.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => string.IsNullOrEmpty(_uniqueName) ? Story?.Name + Label : _uniqueName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _uniqueName = value;
        }

        public Story Story
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _story;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _story = value;
        }

        public AreaAutoSelectList AreaAutoSelectList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _areaAutoSelectList;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _areaAutoSelectList = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Area()
        {
            _areaAutoSelectList = null;
            _areaByEtabs = 0.0;
            // Starting with an empty list lets callers add nodes without a null check.
            _nodes = new List<Node>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CompareTo(object other)
        {
            // The argument must be an Area, or the cast fails; ordering uses the culture-sensitive
            // string comparison of the two labels.
            return Label.CompareTo(((Area)other).Label);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return _label + " " + base.ToString();
        }
    }
}
