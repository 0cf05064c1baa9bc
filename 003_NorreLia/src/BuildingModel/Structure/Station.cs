/*
 * A station marks a point along a frame at distance Loc and carries the analysis forces, design
 * forces, and the analysis and design sections at that point. The constructor starts both force
 * lists empty. Stations order by Loc alone, so sorting a list of them puts them in order along the
 * member.
 */
using System;
using System.Collections.Generic;
using BuildingModel.AnalysisResult;
using BuildingModel.DesignResult;
using BuildingModel.Section;

namespace BuildingModel.Structure
{
    public abstract class Station : IComparable<Station>
    {
        private IFrameSection _analysisSection;
        private IFrameSection _designSection;
        private List<FrameDesignForces> _designForces;
        private List<FrameForces> _forces;
        private double _loc;

        public double Loc
        {
            get => _loc;
            set => _loc = value;
        }

        public List<FrameForces> Forces
        {
            get => _forces;
            set => _forces = value;
        }

        public List<FrameDesignForces> DesignForces
        {
            get => _designForces;
            set => _designForces = value;
        }

        public IFrameSection AnalysisSection
        {
            get => _analysisSection;
            set => _analysisSection = value;
        }

        public IFrameSection DesignSection
        {
            get => _designSection;
            set => _designSection = value;
        }

        protected Station()
        {
            _forces = new List<FrameForces>();
            _designForces = new List<FrameDesignForces>();
        }

        /// <summary>
        /// Compare this instance to a specified instance, based on <see cref="Loc"/>
        /// </summary>
        /// <param name="other">the other instance to compare with this instance</param>
        /// <returns>A value indicating the comparison result</returns>
        public int CompareTo(Station other)
        {
            // Delegates to double.CompareTo, so two stations at the same Loc compare as 0. The
            // argument must not be null, since other.Loc is read directly.
            return Loc.CompareTo(other.Loc);
        }
    }
}
