/*
 * Holds a spandrel's dimensions, material strengths and reinforcement sets, and turns them into
 * drawing entities. Load runs the geometry steps: the cross-section outline, bar positions, the
 * front view, a mid-span section and the section marks. Load2 runs the steps named for texts,
 * dimensions and titles. Both branch on the mesh field, which stays 1 until the Mesh getter is
 * read, so reading Mesh beforehand is what selects the two-layer path for sections 0.2 or wider.
 * ResponseToLisp packs the per-family response results into a six-slot array. DimScale, TopHeight
 * and Mesh are recomputed from the stored fields on every read.
 */
using System;
using System.Collections.Generic;
using NorreLia.Application;
using System.Windows.Forms;
using System.Linq;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        #region Fields

        /// <summary>
        /// When true, Load calls correctAngle before it builds any geometry, on both the
        /// single-layer and the two-layer branch.
        /// </summary>
        private bool lastStory = false;
        private double dimScale;
        private string userUnit;
        private string horizontalExpression;
        private int settingControl;
        /// <summary>
        /// Defaults to 20 until LeaderFarness is set. In this part of the class it is only stored
        /// and exposed.
        /// </summary>
        private double leaderFarness = 20;
        private string diagonalSituation;
        private double right;
        private double left;
        private double boundryElementLeft;
        private double boundryElementRight;
        private double scale;
        private double length;
        private double height;
        private double width;
        /// <summary>
        /// Both start at 0. CreateSection draws the stepped outline only when width2 is greater
        /// than zero and otherwise draws a plain width-by-height rectangle, so height2 has an
        /// effect only together with a positive width2.
        /// </summary>
        private double width2 = 0;
        private double height2 = 0;
        /// <summary>
        /// Starts at 1 and changes only when the Mesh getter runs. Load, Load2 and ResponseToLisp
        /// read this field directly, so if Mesh is never read they stay on the single-layer branch
        /// even for a wide section.
        /// </summary>
        private int mesh = 1;
        private string story;
        private string label;
        public double HorizontalMinSpacing = 0.0254;
        public double VerticalMinSpacing = 0.0254;
        private double flexuralReinforcment;
        /// <summary>
        /// Backs the numeric DiagonalReinforcement property. A nonzero value is what enables the
        /// diagonal steps in Load and Load2. It is separate from the DiagonalReinforcment bar-set
        /// field, whose Top count gates other steps.
        /// </summary>
        private double digonalReinforcement;
        private double verticalratio;
        private double horizontalratio;
        private Polyline widthSection;
        private Polyline midSpanSection;

        private Handle horizontalLeaderHandle;

        private double[] diagonalStirrupSize = new double[2];

        private int fc;
        private int fy;

        public SecSpanrelShape FrontView = new SecSpanrelShape();
        public SecCover covers = new SecCover();
        public SecSide Sides = new SecSide();


        private List<Polyline> sectionSigns2 = new List<Polyline>();
        private List<Text> sectionSignText2 = new List<Text>();
        private List<Polyline> sectionSigns = new List<Polyline>();
        private List<Text> sectionSignText = new List<Text>();

        #endregion

        #region Title and dimension fields
        private List<Text> titlesection2 = new List<Text>();
        private List<Text> titlesection1 = new List<Text>();
        private List<Text> titlefront = new List<Text>();
        private List<Dimension> Dimlistfront = new List<Dimension>();
        private List<Dimension> Dimlist1 = new List<Dimension>();
        private List<Dimension> midDimlist1 = new List<Dimension>();
        
        #endregion

        #region Reinforcement and leader fields
        /// <summary>
        /// flexuraltop and flexuralbottom feed the Flexural property, and secflexuraltop and
        /// secflexuralbottom feed SecFlexural. An empty secflexuralbottom.Main makes Load, Load2
        /// and ResponseToLisp skip every second-layer step.
        /// </summary>
        public FlexuralTop flexuraltop = new FlexuralTop();
        public FlexuralBottom flexuralbottom = new FlexuralBottom();
        private List<Leader> Flexuralleaders = new List<Leader>();
        public FlexuralTop secflexuraltop = new FlexuralTop();
        public FlexuralBottom secflexuralbottom = new FlexuralBottom();
        private List<Leader> SecFlexuralleaders = new List<Leader>();
        public HorizontalStirrup horizontalStirrup = new HorizontalStirrup();
        private List<Leader> shearalleaders = new List<Leader>();
        public VerticalStirrup VerticalStirrup1 = new VerticalStirrup();
        private List<Leader> verticalshearalleaders = new List<Leader>();
        /// <summary>
        /// Its Top list decides whether TopHeight adds a hook term and whether the second section
        /// mark is made. On the two-layer branch of Load2 it also decides whether the mid-section
        /// texts, dimensions and title are made.
        /// </summary>
        public DiagonalReinforcment DiagonalReinforcment = new DiagonalReinforcment();
        private List<Leader> diagonalleaders = new List<Leader>();
        public DiagonalStirrup DiagonalStirrup1 = new DiagonalStirrup();

        private List<Leader> FlexuralleadersFv = new List<Leader>();
        private List<Leader> SecFlexuralleadersFv = new List<Leader>();
        public VerticalStirrup VerticalStirrup = new VerticalStirrup();
        private List<Leader> verticalleadersFv = new List<Leader>();
        private List<Leader> horizontalleadersFv = new List<Leader>();
        
        private List<Leader> diagonalleadersFv = new List<Leader>();
        public DiagonalStirrup diagonal = new DiagonalStirrup();
        private List<Leader> diagonalStirrupleadersFv = new List<Leader>();

        public FlexuralTop Midflexuraltop = new FlexuralTop();
        public FlexuralBottom Midflexuralbottom = new FlexuralBottom();
        private string mainMidFlexuralTop;
        private string adeedMidFlexuralTop;
        private List<Leader> midFlexuralleaders = new List<Leader>();
        public FlexuralTop MidSecflexuraltop = new FlexuralTop();
        public FlexuralBottom MidSecflexuralbottom = new FlexuralBottom();
        public HorizontalStirrup MidhorizontalStirrup = new HorizontalStirrup();
        private List<Leader> midshearalleaders = new List<Leader>();
        public VerticalStirrup MidVerticalStirrup = new VerticalStirrup();
        private List<Leader> midverticalshearalleaders = new List<Leader>();
        public DiagonalReinforcment MidDiagonalReinforcment = new DiagonalReinforcment();
        public DiagonalStirrup DiagonalStirrup2 = new DiagonalStirrup();

        #endregion

        public SecSpandrel() { }
        /// <summary>
        /// Stores only the three main dimensions, with the Heigth argument going to height. Width2
        /// and Height2 stay 0, so the section is rectangular unless they are set before
        /// CreateSection runs.
        /// </summary>
        public SecSpandrel(double Length, double Heigth, double Width)
        {
            length = Length;
            height = Heigth;
            width = Width;
        }
        /// <summary>
        /// Read-only. Only the three-argument constructor assigns length, so it is 0 after the
        /// parameterless constructor.
        /// </summary>
        public double Length
        {
            get { return length; }
        }
        public bool LastStory
        {
            get { return lastStory; }
            set { lastStory = value; }
        }
        /// <summary>
        /// Returns the larger of a quarter of the height and a hook term, which exists only when
        /// top diagonal bars are present. The hook term is the first top bar's HookBond times 1.7
        /// times the sine of alpha. Example: height 0.8 gives 0.2; a hook term of 0.3 returns 0.3,
        /// and with no top bars 0.2 is returned.
        /// </summary>
        public double TopHeight
        {
            get
            {
                double hookExtent = 0;
                if (DiagonalReinforcment.Top.Count != 0)
                {
                    hookExtent = SecRebar.HookBond(DiagonalReinforcment.Top[0].Diameter, fc, fy) * 1.7 * Math.Sin(alpha);
                }

                double extension = 0;
                if (hookExtent > height / 4)
                {
                    extension = hookExtent;
                }
                else
                {
                    extension = height / 4;
                }
                return extension;
            }
        }
        /// <summary>
        /// Converts the drawing scale into a factor for the user unit. With scale 50, "mm" gives
        /// 100/50*10 = 20, "cm" gives 2 and "m" gives 0.02. Matching is exact and case-sensitive.
        /// Any other value, including null, returns the last stored dimScale, which is 0 if it was
        /// never computed. A scale of 0 gives infinity, because this is double division.
        /// </summary>
        public double DimScale
        {
            get
            {
                if (userUnit == "mm")
                {
                    dimScale = 100 / scale * 10;
                }
                else if (userUnit == "cm")
                {
                    dimScale = 100 / scale;
                }
                else if (userUnit == "m")
                {
                    dimScale = 100 / scale / 100;
                }
                return dimScale;
            }
        }
        public string UserUnit
        {
            get { return userUnit; }
            set { userUnit = value; }
        }
        public int Fc
        {
            get { return fc; }
            set { fc = value; }
        }
        public int Fy
        {
            get { return fy; }
            set { fy = value; }
        }
        public string HorizontalExpression
        {
            get { return horizontalExpression; }
            set { horizontalExpression = value; }
        }
        public int SettingControl
        {
            get { return settingControl; }
            set { settingControl = value; }
        }
        /// <summary>
        /// Each Fv…Handle getter returns the handle of the first leader in its list. On an empty
        /// list the indexer throws ArgumentOutOfRangeException, so these getters can be used only
        /// after that list has been filled.
        /// </summary>
        public Handle FvSecFlexuralHandle
        {
            get
            {
                return SecFlexuralleadersFv[0].Handle;
            }
        }
        public Handle FvDiagonalHandle
        {
            get
            {
                return diagonalleadersFv[0].Handle;
            }
        }
        public Handle FvVerticalLeaderHandle
        {
            get
            {
                return verticalleadersFv[0].Handle;
            }
        }
        public Handle FvLeaderHandle
        {
            get
            {
                return FlexuralleadersFv[0].Handle;
            }
        }
        public Handle FvHorizontalLeaderHandle
        {
            get
            {
                return horizontalleadersFv[0].Handle;
            }
        }
        public double LeaderFarness
        {
            get { return leaderFarness; }
            set { leaderFarness = value; }
        }
        public double Height2
        {
            get { return height2; }
            set { height2 = value; }
        }
        public double Width2
        {
            get { return width2; }
            set { width2 = value; }
        }
        public string DiagonalSituation
        {
            get { return diagonalSituation; }
            set { diagonalSituation = value; }
        }
        public double Right
        {
            get { return right; }
            set { right = value; }
        }
        public double Left
        {
            get { return left; }
            set { left = value; }
        }
        public double BoundryElementLeft
        {
            get { return boundryElementLeft; }
            set { boundryElementLeft = value; }
        }
        public double BoundryElementRight
        {
            get { return boundryElementRight; }
            set { boundryElementRight = value; }
        }
        public double Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        // response lisp
        public object[] ResponseToLisp()
        {
            // Slots 0 to 4 always hold the results of the five set…Response calls, in the order
            // they are called here.
            object[] resultall = new object[6];

            resultall[0] = setFlexuralResponse();
            resultall[1] = setSheralResponse();
            resultall[2] = setVerticalShearalResponse();
            resultall[3] = setDiagonalResponse();
            resultall[4] = setDiagonalStirrupResponse();
            // Slot 5 is an empty string rather than null when the stored mesh is 1 or there is no
            // second-layer bottom main bar. Either way, the caller always receives six filled
            // entries.
            if (mesh == 1 || secflexuralbottom.Main.Count == 0)
            {
                resultall[5] = "";
            }
            else
            {
                resultall[5] = setSecFlexuralResponse();
            }

            return resultall;
        }
        /// <summary>
        /// Reading this property also overwrites the cached mesh field. Widths below 0.2 give 1,
        /// and widths from 0.2 up give 2: for example 0.15 gives 1 and 0.2 gives 2.
        /// </summary>
        public int Mesh
        {
            get
            {
                if (width < 0.2)
                {
                    mesh = 1;
                }
                else
                {
                    mesh = 2;
                }
                return mesh;
            }
        }
        #region Set

        /// <summary>
        /// Story and Label are write-only. Here they only store into their fields.
        /// </summary>
        public string Story { set { story = value; } }
        public string Label { set { label = value; } }
        public double HorizontalRatio
        {
            get { return horizontalratio; }
            set { horizontalratio = value; }
        }
        public double VerticalRatio
        {
            get { return verticalratio; }
            set { verticalratio = value; }
        }
        public double FlexuralReinforcment
        {
            get { return flexuralReinforcment; }
            set { flexuralReinforcment = value; }
        }
        public double DiagonalReinforcement
        {
            get { return digonalReinforcement; }
            set { digonalReinforcement = value; }
        }
        /// <summary>
        /// Null until CreateSection has run. Each later run replaces it with a new polyline.
        /// </summary>
        public Polyline WidthSection
        {
            get { return widthSection; }
        }
        #endregion

        #region Structural

        /// <summary>
        /// Builds a new outer list on every read, in a fixed order: top main, top added, bottom
        /// main, bottom added. The inner lists are the same objects held by flexuraltop and
        /// flexuralbottom, so changes made through them reach the originals.
        /// </summary>
        private List<List<SecRebar>> Flexural
        {
            get
            {
                List<List<SecRebar>> output = new List<List<SecRebar>>();
                output.Add(flexuraltop.Main);
                output.Add(flexuraltop.Added);
                output.Add(flexuralbottom.Main);
                output.Add(flexuralbottom.Added);
                return output;
            }
        }
        /// <summary>
        /// Same four-slot order as Flexural, but built from the second-layer sets. Its inner lists
        /// are likewise the live lists of secflexuraltop and secflexuralbottom.
        /// </summary>
        private List<List<SecRebar>> SecFlexural
        {
            get
            {
                List<List<SecRebar>> output = new List<List<SecRebar>>();
                output.Add(secflexuraltop.Main);
                output.Add(secflexuraltop.Added);
                output.Add(secflexuralbottom.Main);
                output.Add(secflexuralbottom.Added);
                return output;
            }
        }
        #endregion

        #region Building

        /// <summary>
        /// Runs the geometry steps in a fixed sequence: cross-section and its bars, then the front
        /// view, then the mid-section, then the section marks. The two-layer branch differs in two
        /// ways. It adds the second-layer steps when secflexuralbottom.Main has bars, and it calls
        /// setMidDiagonalStirrup inside the mid-section diagonal block.
        /// </summary>
        public void Load()
        {
            if (mesh == 1)
            {
                if (LastStory == true)
                {
                    correctAngle();
                }
                CreateSection();
                setFlexuralPosition();
                setHorizontalStirrupPosition();
                setVeticalStirrupPosition();
                // This gate checks the numeric DiagonalReinforcement amount, while the second
                // section mark is gated on the bar count of DiagonalReinforcment.Top. The two are
                // independent conditions.
                if (DiagonalReinforcement != 0)
                {
                    setDiagonalReinforcment();
                    setDiagonalStirrup();
                }
                SpandrelFrontView();
                frontFlexuralView();
                setFrontViewOfVerticalStirrup();
                setFrontViewOfHorizontalStirrupPosition();
                if (DiagonalReinforcement != 0)
                {
                    setFrontViewOfLeftDiagonalStirrupPosition1();
                    setFrontViewOfLeftDiagonalStirrupPosition2();
                    setFrontViewOfDiagonalStirrup();
                }
                CreateMidSection();
                setMidFlexuralPosition();
                setMidHorizontalStirrupPosition();
                setMidVeticalStirrupPosition();
                if (DiagonalReinforcement != 0)
                {
                    setMidDiagonalReinforcment();
                }

                sectionSignCretor();
                if (DiagonalReinforcment.Top.Count != 0)
                {
                    sectionSignCretor2();
                }
            }
            else
            {
                if (LastStory == true)
                {
                    correctAngle();
                }
                CreateSection();
                setFlexuralPosition();

                if (secflexuralbottom.Main.Count != 0)
                {
                    setSecFlexuralPosition();
                }
                setHorizontalStirrupPosition();
                setVeticalStirrupPosition();
                if (DiagonalReinforcement != 0)
                {
                    setDiagonalReinforcment();
                    setDiagonalStirrup();
                }
                SpandrelFrontView();
                frontFlexuralView();
                if (secflexuralbottom.Main.Count != 0)
                {
                    frontSecFlexuralView();
                }
                setFrontViewOfVerticalStirrup();
                setFrontViewOfHorizontalStirrupPosition();
                if (DiagonalReinforcement != 0)
                {
                    setFrontViewOfLeftDiagonalStirrupPosition1();
                    setFrontViewOfLeftDiagonalStirrupPosition2();
                    setFrontViewOfDiagonalStirrup();
                }
                CreateMidSection();
                setMidFlexuralPosition();
                if (secflexuralbottom.Main.Count != 0)
                {
                    setMidSecFlexuralPosition();
                }
                setMidHorizontalStirrupPosition();
                setMidVeticalStirrupPosition();
                if (DiagonalReinforcement != 0)
                {
                    setMidDiagonalReinforcment();
                    setMidDiagonalStirrup();
                }

                sectionSignCretor();
                if (DiagonalReinforcment.Top.Count != 0)
                {
                    sectionSignCretor2();
                }

            }
        }
        /// <summary>
        /// Follows the same mesh branching as Load. On the single-layer branch the mid-section
        /// texts, dimensions and title are always made. On the two-layer branch they are made only
        /// when DiagonalReinforcment.Top has bars, and second-layer texts only when
        /// secflexuralbottom.Main has bars. The two branches call setDiagonalTxtFv and
        /// setDiagonalStirrupTxtFv in opposite orders.
        /// </summary>
        public void Load2()
        {
            if (mesh == 1)
            {
                setFlexuralTxt();
                setShearalTxt();
                setVerticalShearalTxt();
                if (DiagonalReinforcement != 0)
                {
                    setDiagonalTxt();
                }
                setFlexuralTxtFv();
                setverticalTxtFv();
                sethorizontalTxtFv();
                if (DiagonalReinforcement != 0)
                {
                    setDiagonalStirrupTxtFv();
                    setDiagonalTxtFv();
                }
                setMidFlexuralTxt();
                midsetShearalTxt();
                midsetVerticalShearalTxt();
                
                WidthDimension();
                heightDimension();
                
                midheightDimension();
                midWidthDimension();

                lengthDimensionfront();

                titlecreatorfront();
                titlecreatorWidthsection();
                titlecreatorMidsection();

            }
            else
            {
                setFlexuralTxt();
                setShearalTxt();
                setVerticalShearalTxt();
                if (DiagonalReinforcement != 0)
                {
                    setDiagonalTxt();
                }
                setFlexuralTxtFv();
                setverticalTxtFv();
                sethorizontalTxtFv();
                if (DiagonalReinforcement != 0)
                {
                    setDiagonalTxtFv();
                    setDiagonalStirrupTxtFv();
                }
                if (DiagonalReinforcment.Top.Count != 0)
                {
                    setMidFlexuralTxt();
                    midsetShearalTxt();
                    midsetVerticalShearalTxt();
                }
                if (secflexuralbottom.Main.Count != 0)
                {
                    setSecFlexuralTxt();
                    setSecFlexuralTxtFv();
                }
                WidthDimension();
                heightDimension();
                
                if (DiagonalReinforcment.Top.Count != 0)
                {
                    midheightDimension();
                    midWidthDimension();
                }

                lengthDimensionfront();
                titlecreatorfront();
                titlecreatorWidthsection();
                if (DiagonalReinforcment.Top.Count != 0)
                {
                    titlecreatorMidsection();
                }
            }

        }
        /// <summary>
        /// Builds a closed outline counter-clockwise from the origin. With a positive width2, a
        /// full-width base rises to height2 and a narrower centred part continues to height, offset
        /// by (width - width2)/2 on each side. Example: width 0.4, width2 0.2, height2 0.3 and
        /// height 0.8 give a 0.4-wide base up to 0.3, then a part from x 0.1 to 0.3 up to 0.8.
        /// </summary>
        public void CreateSection()
        {
            if (width2 > 0)
            {
                Entities polylines = new Entities();
                List<Point> points = new List<Point>();
                Point p1 = new Point(0, 0);
                Point p2 = new Point(width, 0);
                Point p3 = new Point(width, height2);
                Point p4 = new Point(width - (width - width2) / 2, height2);
                Point p5 = new Point(width - (width - width2) / 2, height);
                Point p6 = new Point(0 + (width - width2) / 2, height);
                Point p7 = new Point(0 + (width - width2) / 2, height2);
                Point p8 = new Point(0, height2);

                points.Add(p1);
                points.Add(p2);
                points.Add(p3);
                points.Add(p4);
                points.Add(p5);
                points.Add(p6);
                points.Add(p7);
                points.Add(p8);

                Polyline pointPoly = new Polyline(points.ToArray(), true);
                pointPoly.Group = "Boundry";
                widthSection = pointPoly;
            }
            else
            {
                // Otherwise the outline is the four corners of a width-by-height rectangle, taken
                // in the same counter-clockwise order.
                Entities polylines2 = new Entities();
                List<Point> points2 = new List<Point>();
                Point p1 = new Point(0, 0);
                points2.Add(p1);
                Point p2 = new Point(width, 0);
                points2.Add(p2);
                Point p3 = new Point(width, height);
                points2.Add(p3);
                Point p4 = new Point(0, height);
                points2.Add(p4);
                Polyline pointPoly = new Polyline(points2.ToArray(), true);
                pointPoly.Group = "Boundry";
                widthSection = pointPoly;
            }

            // Runs after either branch, so both outline shapes carry the same XData marker with
            // the value "1" as well as the "Boundry" group.
            widthSection.XData["VALDANEX_SPND_SEC_BODY"] = "1";
        }
        #endregion
    }
}
