/*
 * Defines fixed sets of text-valued options built on the Enum base class, and the basic model
 * types. The model types form a chain Atom, Model, NamedElement, StructureElement, Element, with
 * joints and linear elements at the end of it. A linear element links two joints, and its length
 * is measured by Ruler from the joints' coordinates. A new linear element starts with an empty
 * assignment collection and the NoDesign procedure.
 */
using LanraRix.Data;
using LanraRix.Geometry.Space3D;
using System;
using System.Reflection;

namespace LanraRix.Models
{
    /// <summary>
    /// Each option instance is created once, in the static constructor, when the type is first
    /// used. The setters are private, so code outside the class cannot replace these six instances.
    /// </summary>
    public class LoadEccentricity : Enum
    {
        public static LoadEccentricity X { get; private set; }
        public static LoadEccentricity Y { get; private set; }
        public static LoadEccentricity XP { get; private set; }
        public static LoadEccentricity XN { get; private set; }
        public static LoadEccentricity YP { get; private set; }
        public static LoadEccentricity YN { get; private set; }
        static LoadEccentricity()
        {
            X = new LoadEccentricity() { Value = "X" };
            Y = new LoadEccentricity() { Value = "Y" };
            XP = new LoadEccentricity() { Value = "XP" };
            XN = new LoadEccentricity() { Value = "XN" };
            YP = new LoadEccentricity() { Value = "YP" };
            YN = new LoadEccentricity() { Value = "YN" };
        }

    }
    /// <summary>
    /// Each Value is the same text as its property name, so for example ShellThick carries
    /// "ShellThick".
    /// </summary>
    public class ModelingType : Enum
    {
        public static ModelingType ShellThin { get; private set; }
        public static ModelingType ShellThick { get; private set; }
        public static ModelingType Membrane { get; private set; }
        public static ModelingType PlateThin { get; private set; }
        public static ModelingType PlateThick { get; private set; }
        public static ModelingType Layered { get; private set; }
        static ModelingType()
        {
            ShellThin = new ModelingType() { Value = "ShellThin" };
            ShellThick = new ModelingType() { Value = "ShellThick" };
            Membrane = new ModelingType() { Value = "Membrane" };
            PlateThin = new ModelingType() { Value = "PlateThin" };
            PlateThick = new ModelingType() { Value = "PlateThick" };
            Layered = new ModelingType() { Value = "Layered" };
        }


    }
    public class DesignType : Enum
    {
        public static DesignType Check { get; private set; }
        public static DesignType Design { get; private set; }
        static DesignType()
        {
            // Unlike the other option sets, the stored text is upper case and differs from the
            // property name: Check holds "CHECK" and Design holds "DESIGN".
            Check = new DesignType() { Value = "CHECK" };
            Design = new DesignType() { Value = "DESIGN" };
        }
    }

    public class AbsoluteOrRelative : Enum
    {
        public static AbsoluteOrRelative Absolute { get; private set; }
        public static AbsoluteOrRelative Relative { get; private set; }
        static AbsoluteOrRelative()
        {
            Absolute = new AbsoluteOrRelative() { Value = "Absolute" };
            Relative = new AbsoluteOrRelative() { Value = "Relative" };
        }
    }
    public class Variation : Enum
    {
        public static Variation Linear { get; private set; }
        public static Variation Cubic { get; private set; }
        public static Variation Parabolic { get; private set; }
        static Variation()
        {
            Linear = new Variation() { Value = "Linear" };
            Cubic = new Variation() { Value = "Cubic" };
            Parabolic = new Variation() { Value = "Parabolic" };
        }
    }
    public class LineAssign : StructureElement
    {
        public string StoryName { get; set; }
    }
    public class LineAssigns : Set<LineAssign>
    {
    }

    public class Model : Atom
    {
    }

    public class NamedElement : Model
    {
        public string Name { get; set; }
    }

    public static class Ruler
    {
        /// <summary>
        /// Throws a NullReferenceException if either joint or its Location is null, because the
        /// coordinates are read without checks.
        /// </summary>
        public static double Distance(Joint a, Joint b)
        {
            // Copies each Pointer's coordinates into a Geometry.Point, because the Line
            // constructor here takes points rather than joints, and the distance is then read from
            // the line's Length.
            Geometry.Point pointA = new Geometry.Point(a.Location.X, a.Location.Y, a.Location.Z);
            Geometry.Point pointB = new Geometry.Point(b.Location.X, b.Location.Y, b.Location.Z);
            LanraRix.Geometry.Space3D.Line line = new Geometry.Space3D.Line(pointA,pointB);
            return line.Length;
        }
    }

    public class Structure : StructureElement
    {
    }

    public class Element : StructureElement
    {
        public string Label { get; set; }
        public Story Story { get; set; }
    }

    public class LinearElement : Element
    {

        public Joint From { get; set; }
        public Joint To { get; set; }
        public ElementSection Primitive { get; set; }
        public AutoSelectList AutoSelectList { get; set; }
        /// <summary>
        /// True only when no section is set and an auto-select list is. A section set directly
        /// takes precedence, so when both are set this is false.
        /// </summary>
        public  bool HasAutoSelectList { get { return (Primitive == null && AutoSelectList!=null); } }


        /// <summary>
        /// Set only by the constructor, so each element has its own collection, which is never
        /// swapped from outside.
        /// </summary>
        public ElementAssignments Assignments { get; private set; }
        public DesignProcedure DesignProcedure { get; set; }

        /// <summary>
        /// From and To must both be set and have a Location before this is called, or
        /// Ruler.Distance throws.
        /// </summary>
        public double GetLength()
        {
            return Ruler.Distance(this.From, this.To);
        }
        public LinearElement()
        {
            Assignments = new ElementAssignments();
            // New elements default to no design until a procedure is assigned.
            DesignProcedure = DesignProcedure.NoDesign;
        }
    }

    public class LinearElements: Set<LinearElement> { }
    public class PlanarElement : Element
    {

    }

    public abstract class StructureElement : NamedElement
    {
    }

    public class Joint : Element
    {
        public Pointer Location { get; set; }

        /// <summary>
        /// Builds a joint with only its Location filled in. Name, Label and Story stay null.
        /// </summary>
        public static Joint By(double x, double y, double z)
        {
            Joint j = new Joint();
            j.Location = new Pointer() {X=x,Y=y,Z=z };
            return j;
        }
    }

    /// <summary>
    /// Plain holder for x, y and z coordinates. The Pointer is what joints store, and Ruler reads
    /// it.
    /// </summary>
    public class Pointer : Model
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

    }
   }
