/*
 * Plain containers group SecRebar bars by role in a spandrel section. The flexural classes hold
 * main and added bars for the top, bottom and second-row layers. The horizontal and vertical
 * stirrups keep left and right lists plus a spacing step, and the diagonal classes keep top and
 * bottom bars. Each constructor creates empty lists, so callers can add bars without null checks.
 */
using NorreLia.Application;
using System.Collections.Generic;
namespace NorreLia.Spandrel
{
    /// <summary>
    /// Both lists are private and have no initializer here, so they start as null.
    /// </summary>
    public class SecFlexural
    {
        List<SecRebar> Main;
        List<SecRebar> Added;
      
    }
    /// <summary>
    /// FlexuralTop alone derives from Entities, so it also carries the members of that collection
    /// type.
    /// </summary>
    public class FlexuralTop:Entities 
    {
        public List<SecRebar> Main;
        public List<SecRebar> Added;
        
        public FlexuralTop()
        {
            Main = new List<SecRebar>();
            Added = new List<SecRebar>();

        }
      
    }
    public class FlexuralBottom 
    {
        public List<SecRebar> Main;
        public List<SecRebar> Added;
        public FlexuralBottom()
        {
            Main = new List<SecRebar>();
            Added = new List<SecRebar>();
        }  
    }
    public class SecondRowTopFlexural 
    {
        public List<SecRebar> Main;
        public List<SecRebar> Added;
        
        public SecondRowTopFlexural()
        {
            Main = new List<SecRebar>();
            Added = new List<SecRebar>();
        }
        
    }
     
    public class SecondRowBottomFlexural
    {
        public List<SecRebar> Main;
        public List<SecRebar> Added;
        public SecondRowBottomFlexural()
        {
            Main = new List<SecRebar>();
            Added = new List<SecRebar>();
        }
       
    }
    public class HorizontalStirrup 
    {
        public List<SecRebar> Left;
        public List<SecRebar> Right;
        /// <summary>
        /// Step has no initializer, so it is 0 until it is set.
        /// </summary>
        public double Step;
        public HorizontalStirrup()
        {
            Left = new List<SecRebar>();
            Right = new List<SecRebar>();
        }
    }
    public class VerticalStirrup 
    {
        public List<SecRebar> Left;
        public List<SecRebar> Right;
        public double Step;
        public VerticalStirrup()
        { Left = new List<SecRebar>();
            Right = new List<SecRebar>();
        }       
    }
    public class DiagonalStirrup
    {
        /// <summary>
        /// Besides the Tops and Bottoms lists, single Top and Bottom bars are created up front; the
        /// lowercase step field starts at 0.
        /// </summary>
        public SecRebar Top;
        public SecRebar Bottom;
        public List<SecRebar> Tops;
        public List<SecRebar> Bottoms;
        public double step;
        public DiagonalStirrup()
        {
            Top = new SecRebar();
            Bottom = new SecRebar();
            Tops = new List<SecRebar>();
            Bottoms = new List<SecRebar>();
        }
    }
    public class DiagonalReinforcment
    {
        public List<SecRebar> Top;
        public List<SecRebar> Bottom;
        public DiagonalReinforcment()
        {
            Top = new List<SecRebar>();
            Bottom = new List<SecRebar>();
         }
    }
    class SecHorizontal 
    {
       
    }
    
}
