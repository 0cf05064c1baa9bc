/*
 * Plain data holders for concrete structural elements: covers, decks, frames, rebars and rebar
 * patterns. Column and beam frames keep their category in one field shared with the abstract
 * frame, each exposing it under its own type. A beam derives its angle from its stored
 * coordinates, and a rebar pattern falls back to its rebar name when no radius was set.
 */
using System;
using NorreLia.Data;
using NorreLia.Geometric;
using System.Diagnostics;
namespace NorreLia.Civil.ConcreteElements
{
    public class ColumnCover : Cover
    {
        public ColumnCover()
            : base()
        {
        }
        public double Round { get; set; }
    }
    public class Deck
    {
        public Deck()
        {
            this.Name = "";
            // Decks start with an empty name and a fresh material, so reading Material right after
            // construction does not return null.
            this.Material = new Concrete();
        }

        public string Name { get; set; }
        public double Thickness { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }

        public double Spacing { get; set; }
        public double Depth { get; set; }
        public double Stress { get; set; }

        public double UltimateStrength { get; set; }
        public Concrete Material { get; set; }
    }
    public abstract class Frame
    {
        public Frame()
        {
            this.Name = "";
        }
        public string Name { get; set; }
        public NorreLia.Geometric.Point StartPoint { get; set; }
        public NorreLia.Geometric.Point EndPoint { get; set; }
        public Section Section { get; set; }
        /// <summary>
        /// Holds the category for every frame kind; derived classes read and write it through their
        /// own typed Category.
        /// </summary>
        protected SectionCategory _Category;
        public SectionCategory Category
        {
            get
            {
                return this._Category;
            }
        }
        public string[] TwoPointName { get; set; }
        public double[] TwoPointCoordinate { get; set; }
    }
    public class ColumnFrame : Frame
    {
        public ColumnShape Shape { get; set; }
        /// <summary>
        /// Declares a separate Section property that hides Frame.Section, so code holding the
        /// object as a Frame reads the base one instead.
        /// </summary>
        public ColumnSection Section { get; set; }
        public new ColumnSectionCategory Category
        {
            get
            {
                // Returns null when the stored category is not a ColumnSectionCategory.
                return base._Category as ColumnSectionCategory;
            }
            private set
            {
                base._Category = value;
            }
        }
    }
    public class BeamFrame : Frame
    {
        public BeamSection Section { get; set; }
        public new BeamSectionCategory Category
        {
            get
            {
                return base._Category as BeamSectionCategory;
            }
            private set
            {
                base._Category = value;
            }
        }
        public double Angle
        {
            get
            {
                // Reads indices 0, 1, 3 and 4. With (0,0,_,2,2,_) the slope is 1 and the angle is
                // π/4. Equal values at 0 and 3 make the division infinite, giving ±π/2, or NaN if
                // 1 and 4 also match.
                double tanCell = (base.TwoPointCoordinate[1] - base.TwoPointCoordinate[4]) / (base.TwoPointCoordinate[0] - base.TwoPointCoordinate[3]);
                return Math.Atan(tanCell);
            }
        }

        public double ConstraintsParameter
        { get; set; }
    }

    public class Rebar
    {
        public Rebar()
        {
            this.Concrete = new Concrete();
        }

        public Concrete Concrete { get; set; }

        public double Radius { get; set; }
        public double Diameter
        {
            get
            {
                // Derived only, so setting Radius is the only way to change it.
                return this.Radius * 2.0;
            }
        }
    }
    public abstract class RebarPattern
    {
        public RebarPattern()
        {
            this._rebarRadius = 0.0;
        }
        public int Direction2 { get; set; }
        public int Direction3 { get; set; }
        public string RebarName { get; set; }
        private double _rebarRadius;
        public double RebarRadius
        {
            get
            {
                // When no radius has been set, it is derived from the rebar name.
                if (this._rebarRadius == 0.0)
                {
                    // Rebar = pattern rebar dia
                    return Extension.ToDouble(this.RebarName) / 2000.0;
                }
                return this._rebarRadius;
            }
            set
            {
                this._rebarRadius = value;
            }
        }
    }
}
