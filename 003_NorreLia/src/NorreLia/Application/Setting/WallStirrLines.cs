/*
 * Declares one sealed setting type for each drawn part of a shear wall's stirrup and foundation
 * detail: ticks, guidelines, text lines, rebar and a continue symbol. Each type adds nothing to
 * its base class except a fixed Display label. The base class sets the group. The foundation tick,
 * guideline and text line, every stirrup guideline and the continue symbol extend WallLines. The
 * bottom, top, middle and roof stirrup ticks and text lines extend StirrupLine, and the four
 * stirrup rebar kinds extend WallRebar. WallStirrDNL0 alone extends WallStirrup, and no type here
 * adds state or needs a call order.
 */
using System.Drawing.Design;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Although it is a tick, the foundation tick extends WallLines rather than StirrupLine like
    /// the stirrup ticks below, so it inherits whatever WallLines provides.
    /// </summary>
    public sealed class WallStirrFoundTik : WallLines
    {
        /// <summary>
        /// This empty public parameterless constructor, like the one on every type in this file,
        /// keeps the type creatable with no arguments and adds nothing beyond the base constructor.
        /// </summary>
        public WallStirrFoundTik()
        {
        }

        /// <summary>
        /// Returns a constant, so every instance of a type reports the same label; no two types in
        /// this file return the same text, so the label alone tells them apart.
        /// </summary>
        public override string Display
        {
            get
            {
                return "Shear Wall Stirrup found Tik";
            }
        }
    }

    public sealed class WallFoundGuideLine : WallLines
    {
        public WallFoundGuideLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Foundation Guideline";
            }
        }
    }

    /// <summary>
    /// The foundation text line extends WallLines, while the stirrup text lines further down extend
    /// StirrupLine.
    /// </summary>
    public sealed class WallFoundTextLine : WallLines
    {
        public WallFoundTextLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Foundation Text Line";
            }
        }
    }


    /// <summary>
    /// This is the only type in this file that extends WallStirrup; its label names a bottom
    /// stirrup line.
    /// </summary>
    public sealed class WallStirrDNL0 : WallStirrup
    {
        public WallStirrDNL0()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Bottom Stirrup Line";
            }
        }
    }

    /// <summary>
    /// First of the four stirrup rebar types (bottom, top, middle, roof), which extend WallRebar
    /// and differ only in their label.
    /// </summary>
    public sealed class WallStirrBotRebar : WallRebar
    {
        public WallStirrBotRebar()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Bottom Stirrup Rebar";
            }
        }
    }

    public sealed class WallStirrTopRebar : WallRebar
    {
        public WallStirrTopRebar()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Top Stirrup Rebar";
            }
        }
    }

    /// <summary>
    /// The top, bottom, middle and roof ticks extend StirrupLine while their matching guidelines
    /// extend WallLines, so a tick and its guideline do not share a base class and a change to one
    /// base reaches only one of them.
    /// </summary>
    public sealed class WallStirrTopTik : StirrupLine
    {
        public WallStirrTopTik()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Top Stirrup Tik";
            }
        }
    }

    public sealed class WallStirrBotTik : StirrupLine
    {
        public WallStirrBotTik()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Bottom Stirrup Tik";
            }
        }
    }

    public sealed class WallStirrBotGuideLine : WallLines
    {
        public WallStirrBotGuideLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Bottom Stirrup Guideline";
            }
        }
    }

    /// <summary>
    /// Stirrup text lines take the same base as the ticks, StirrupLine, not the WallLines base of
    /// the guideline listed beside them.
    /// </summary>
    public sealed class WallStirrBotTextLine : StirrupLine
    {
        public WallStirrBotTextLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Bottom Stirrup Text Line";
            }
        }
    }

    public sealed class WallStirrTopGuideLine : WallLines
    {
        public WallStirrTopGuideLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Top Stirrup Guideline";
            }
        }
    }

    public sealed class WallStirrTopTextLine : StirrupLine
    {
        public WallStirrTopTextLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Top Stirrup Text Line";
            }
        }
    }

    /// <summary>
    /// The middle set repeats the bottom and top pattern: rebar on WallRebar, tick and text line on
    /// StirrupLine, guideline on WallLines.
    /// </summary>
    public sealed class WallStirrMiddRebar : WallRebar
    {
        public WallStirrMiddRebar()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Middle Stirrup Rebar";
            }
        }
    }

    public sealed class WallStirrMiddTik : StirrupLine
    {
        public WallStirrMiddTik()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Middle Stirrup Tik";
            }
        }
    }

    public sealed class WallStirrMiddGuideLine : WallLines
    {
        public WallStirrMiddGuideLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Middle Stirrup Guideline";
            }
        }
    }

    public sealed class WallStirrMiddTextLine : StirrupLine
    {
        public WallStirrMiddTextLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Middle Stirrup Text Line";
            }
        }
    }


    /// <summary>
    /// The roof rebar, tick, guideline and text line mirror the middle set, with the same base
    /// class for each role.
    /// </summary>
    public sealed class WallStirrRoofRebar : WallRebar
    {
        public WallStirrRoofRebar()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Roof Stirrup Rebar";
            }
        }
    }

    public sealed class WallStirrRoofTik : StirrupLine
    {
        public WallStirrRoofTik()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Roof Stirrup Tik";
            }
        }
    }

    public sealed class WallStirrRoofGuideLine : WallLines
    {
        public WallStirrRoofGuideLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Roof Stirrup Guideline";
            }
        }
    }

    public sealed class WallStirrRoofTextLine : StirrupLine
    {
        public WallStirrRoofTextLine()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Roof Stirrup Text Line";
            }
        }
    }

    /// <summary>
    /// Extends WallLines like the guidelines; its Display label is the only member it adds.
    /// </summary>
    public sealed class WallContSym : WallLines
    {
        public WallContSym()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Continue Symbol";
            }
        }
    }
}
