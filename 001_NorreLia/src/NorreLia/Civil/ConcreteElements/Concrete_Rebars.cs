/*
 * Models reinforced-concrete section data: rebar patterns, an abstract section that holds its
 * concrete and steel materials, and categories that keep sections in one shared array.
 * Longitudinal patterns work out their bar count and total steel area. Sections compare equal by
 * name. The column and beam categories expose the shared array typed as their own section kind.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;

namespace NorreLia.Civil.ConcreteElements
{
    public class LongitudinalRebarPattern : RebarPattern
    {
        /// <summary>
        /// Get Rebar Number Depends on rebar pattern on each direction
        /// </summary>
        public int RebarNumber
        {
            get
            {
                // When CircularRebarNumber is 0, the count follows the rectangular layout: two
                // rows of Direction2 bars, plus two sides of Direction3 minus the corners already
                // counted. For example, Direction2 = 4 and Direction3 = 3 gives 8 + 2 = 10 bars.
                // Any nonzero circular count is used as it is.
                var n = CircularRebarNumber == 0 ? Direction2 * 2 + ((Direction3 - 2) * 2) : CircularRebarNumber;
                return n;
            }
            
        }
        public int CircularRebarNumber { get; set; }

        public double RebarArea
        {
            get
            {
              // One bar's area (π r²) times RebarNumber; for example, r = 10 with 10 bars gives
              // about 314.16 × 10 = 3141.6.
              return Math.Pow(RebarRadius,2) * Math.PI  * RebarNumber;
            }
        }
        public double SingleRebarArea
        {
            get
            {
                return Math.Pow(RebarRadius, 2) * Math.PI;
            }
        }
        public string Error { get; set; }

    }
    public class ConfinementRebarPattern : RebarPattern
    {
        public double Spacing { get; set; }
        public int CircularConfinementType { get; set; }
        public string Error { get; set; }
    }
    public abstract class Section 
    {
        /// <summary>
        /// Get/Set the name of the section.
        ///  <param name="Name"></param>
        /// </summary>
        public string Name { get; set; }

    
        /// <summary>
        /// Get/Set concrete material.
        ///  <param name="Concrete"></param>
        /// </summary>
        public Concrete Concrete { get; set; }


        public Steel LongitudinalRebarMaterial { get; set; }

        public Steel ConfinementRebarMaterial { get; set; }

        /// <summary>
        /// Sets an empty name and new material objects, so the material members are non-null after
        /// construction.
        /// </summary>
        public Section()
        {
            Name = string.Empty;
            Concrete = new Concrete();
            LongitudinalRebarMaterial = new Steel();
            ConfinementRebarMaterial = new Steel();
        }

        /// <summary>
        /// Return area of concrete section
        /// </summary>
        public abstract double Area { get; }
        /// <summary>
        /// Two nulls are equal and a single null is unequal; otherwise Name alone decides, so
        /// same-named sections with different materials are equal.
        /// </summary>
        public static bool operator == (Section a, Section b)
        {
            bool c;
            bool d;
            bool e;
            c = (object)a == null;
            if (c)
            {
                d = (object)b == null;
                return d;
            }
            e = (object)b == null;
            if (e)
            {
                d = false;
                return d;
            }
            d = a.Name == b.Name;
            return d;
        }
        public static bool operator != (Section a, Section b)
        {
            
            if  (a==b)
                return false;

            else return true;
        }
        public override bool Equals(object obj)
        {
            // Returns false for null or for a non-Section; otherwise it defers to the name-based
            // ==.
            Section a = obj as Section;
            bool b = Section.ReferenceEquals(a, null);
            bool c;
            if (b)
                c = false;
            else
                c = this == a;
            return c;
        }
        public override int GetHashCode()
        {
            // Hashes the same Name that equality uses, so equal sections give equal hashes.
            return Name == null ? 0 : Name.GetHashCode();
        }
    }

    public abstract class SectionCategory : Object
    {

        protected Section[] _Sections;

        public string Name { get; set; }

        public SectionCategory()
        {
        }

        public static string Main
        {
            get
            {
                return string.Empty;
            }
        }


        public Section[] Sections
        {
            get
            {
                return this._Sections;
            }
        }
    }
    public class ColumnSectionCategory : SectionCategory
    {
        public ColumnSectionBase[] rebarNumberSort;

        /// <summary>
        /// Hides the base Sections with a typed view. Each get casts every stored element into a
        /// new array, so edits to that array don't reach _Sections, and an element that isn't a
        /// ColumnSectionBase makes the cast throw.
        /// </summary>
        public ColumnSectionBase[] Sections
        {
            get
            {
                return this._Sections.Cast<ColumnSectionBase>().ToArray();  

            }
            set
            {
               _Sections = value;  
            }
        }
        /// <summary>
        /// Reads and writes the same _Sections as Sections, so no separate unsorted copy exists.
        /// </summary>
        public ColumnSectionBase[] NotSortedSections
        {
            get
            {
                return this._Sections.Cast<ColumnSectionBase>().ToArray();

            }
            set
            {
                _Sections = value;
            }
        }
    }
    public class BeamSectionCategory : SectionCategory
    {
        public BeamSection[] Sections
        {
            get
            {
                // Casts and copies the same way as the column category, typed as BeamSection.
                return _Sections.Cast<BeamSection>().ToArray();  

            }
            set
            {
                _Sections = value;
            }
        }
    }
}
