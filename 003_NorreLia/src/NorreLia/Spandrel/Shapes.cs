/*
 * Builds the reinforcement drawing for one spandrel beam from a keyed data list and collects its
 * drawing entities. Load looks up every input value in AllData, or in the material and
 * horizontal-bar sub-lists found there, through Lisp.Assoc and scales it. It then creates a
 * SecSpandrel, fills its bar sets from that spandrel's designer methods and calls the spandrel's
 * own Load. The section1, section2 and section3 methods and their leader counterparts pass the
 * spandrel's generated entities to the inherited Add. Each of them branches on spandrel.Mesh being
 * 1 or any other value. HandleInserter then writes leader handles into chosen bar polylines, and
 * every method after Load reads the spandrel field, so Load has to run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLia.Application;
using System.Data.SQLite;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WinControls;
using Telerik.WinControls.UI ;

namespace NorreLia.Spandrel
{
    /// <summary>
    /// Holds one spandrel's input list, its drawing point and the SecSpandrel built from them, and
    /// adds that spandrel's entities to itself through the inherited Add.
    /// </summary>
    class Shapes : Entities
    {
        /// <summary>
        /// Starts with a three-element zero point and an empty data list. The caller has to fill
        /// AllData before Load runs, and Load replaces Point with the drawing point found in that
        /// data.
        /// </summary>
        public Shapes()
        {
            Point = new double[3];
            AllData = new List<object>();
        }


        /// <summary>
        /// Null until Load creates it. Every other public method here dereferences it, so calling
        /// any of them before Load throws a NullReferenceException.
        /// </summary>
        public SecSpandrel spandrel;

        /// <summary>
        /// Read from AutoCAD.Document on each access instead of being stored in a field.
        /// </summary>
        private Lisp Lisp { get => AutoCAD.Document.Lisp; } 

        /// <summary>
        /// Replaced in Load by the first element of the DrawingPoint entry, which must be a
        /// double[] or the cast there throws.
        /// </summary>
        public double[] Point;

        /// <summary>
        /// Keyed input for Load; each value is looked up by name, and the nested entries are
        /// searched again as sub-lists.
        /// </summary>
        public List<object> AllData;

        /// <summary>
        /// Reads and scales all inputs, sets fixed covers and side distances, floors the ratios,
        /// designs every bar group for the end and mid-span sections, and finally lets the spandrel
        /// build itself.
        /// </summary>
        public void Load()
        {
            List<object> DataList = new List<object>();

            DataList = AllData;
            var Material = new List<object>();
            var DiameterArealist = new List<object>();
            var vertical = new List<object>();
            var diagonal = new List<object>();
            var horizontal = new List<object>();
            var drawingpoint = new List<object>();
            // Each out parameter has to be assigned by the call, so the empty lists created above
            // are replaced. The material and horizontal-bar results are searched again below,
            // while the three size results must hold a nested list at index 0.
            Lisp.Assoc("MATERIAL_AND_GEOMETRY", AllData, out Material);
            Lisp.Assoc("FLEXURAL_BARSIZE", AllData, out DiameterArealist);
            Lisp.Assoc("VERTICAL_BARSIZE", AllData, out vertical);
            Lisp.Assoc("DIAGONAL_BARSIZE", AllData, out diagonal);
            Lisp.Assoc("HORIZONTAL_BARS", AllData, out horizontal);
            Lisp.Assoc("DrawingPoint", AllData, out drawingpoint);
            // Lengths from the material sub-list are divided by 100, so a LENGTH of 250 gives a
            // Width of 2.5. The cover and thickness values read from the same sub-list use the
            // same divisor.
            double Width = Convert.ToDouble(Lisp.Assoc("LENGTH", Material)) / 100;
            double Height = Convert.ToDouble(Lisp.Assoc("HEIGHT", Material)) / 100;
            object Location = Lisp.Assoc("LOCATION", AllData);
            // Steel ratios are divided by 10000, so a TOPSTEEL of 25 becomes 0.0025. VERTICAL,
            // HORIZONTAL and DIAGONAL follow the same scale.
            double Toppflex = Convert.ToDouble(Lisp.Assoc("TOPSTEEL", AllData)) / 10000;
            double LowerFlex = Convert.ToDouble(Lisp.Assoc("BOTSTEEL", AllData)) / 10000;
            double VerticalRatio = Convert.ToDouble(Lisp.Assoc("VERTICAL", AllData)) / 10000;
            double HorizontalRatio = Convert.ToDouble(Lisp.Assoc("HORIZONTAL", AllData)) / 10000;
            double CoversTop = Convert.ToDouble(Lisp.Assoc("COVERTOP", Material)) / 100;
            double CoversBot = Convert.ToDouble(Lisp.Assoc("COVERBOT", Material)) / 100;
            double Left1 = Convert.ToDouble(Lisp.Assoc("LEFT1", AllData)) / 100;
            // The numbering crosses over below: RIGHT2 feeds spandrel.Right and RIGHT1 feeds
            // BoundryElementRight, while LEFT1 feeds Left and LEFT2 feeds BoundryElementLeft.
            double Right2 = Convert.ToDouble(Lisp.Assoc("RIGHT2", AllData)) / 100;
            double Left2 = Convert.ToDouble(Lisp.Assoc("LEFT2", AllData)) / 100;
            double Right1 = Convert.ToDouble(Lisp.Assoc("RIGHT1", AllData)) / 100;
            double DiagonalRatio = Convert.ToDouble(Lisp.Assoc("DIAGONAL", AllData)) / 10000;
            // The DIAREQUIRED text is not parsed here; it goes to DiagonalSituation unchanged.
            string Diagoal2 = Convert.ToString(Lisp.Assoc("DIAREQUIRED", AllData));
            string Label = Convert.ToString(Lisp.Assoc("SectionName", AllData));
            // Used unscaled, both as the leader distance and as the spandrel's Scale.
            double TextScale = Convert.ToDouble(Lisp.Assoc("Scale", AllData));
            double Height_Bot = Convert.ToDouble(Lisp.Assoc("HEIGHT_BOT", AllData)) / 100;
            double With_Bot = Convert.ToDouble(Lisp.Assoc("WIDTH_BOT", AllData)) / 100;
            double Height_Top = Convert.ToDouble(Lisp.Assoc("HEIGHT_TOP", AllData)) / 100;
            double With_Top = Convert.ToDouble(Lisp.Assoc("WIDTH_TOP", AllData)) / 100;
            double Depth = Convert.ToDouble(Lisp.Assoc("THICK", Material)) / 100;
            // Integer division truncates, so an FC of 285 gives 28 and an FY of 4125 gives 412.
            int Fc = Convert.ToInt32(Lisp.Assoc("FC", AllData)) / 10;
            int Fy = Convert.ToInt32(Lisp.Assoc("FY", AllData)) / 10;
            // EXPRESSION, BARSIZE and DISTANCE are looked up in the horizontal-bars sub-list, not
            // in AllData.
            string Exp = Convert.ToString(Lisp.Assoc("EXPRESSION", horizontal));
            string UserUnit = Convert.ToString(Lisp.Assoc("DISTANCE_UNIT", AllData));
            string GeometryUnit = Convert.ToString(Lisp.Assoc("DIMENSION_UNIT", AllData));
            double Bar = 0.0;
            string BarSizeText = Convert.ToString(Lisp.Assoc("BARSIZE", horizontal));
            bool LastStory = Convert.ToBoolean(Lisp.Assoc("LASTSTORY", AllData));
            // A BARSIZE of "?" leaves Bar at 0, and the non-mesh branch then sizes the horizontal
            // stirrups with that zero. Any other text must convert to a number, which is divided
            // by 1000, so 16 gives 0.016.
            if (BarSizeText != "?")
            {
                Bar = Convert.ToDouble(Lisp.Assoc("BARSIZE", horizontal)) / 1000;
            }

            // Divided by 100, so 20 gives 0.2. Only the non-mesh branch uses it, as the horizontal
            // stirrup step.
            double Space = Convert.ToDouble(Lisp.Assoc("DISTANCE", horizontal)) / 100;
            int strrupmode = Convert.ToInt32(Lisp.Assoc("STRRUPS_MODE", AllData));
            // Each size entry must carry a list at index 0. An empty result or a non-list element
            // throws here, before any spandrel is created.
            var FlexuralTable = (List<object>)DiameterArealist[0];
            var VerticalTable = (List<object>)vertical[0];
            var DiagonalTable = (List<object>)diagonal[0];
            Point = (double[])drawingpoint[0];
            
     

            // When the bottom and top widths differ, the section is treated as stepped and its
            // overall depth becomes the bottom width. Equal widths keep the THICK value.
            if (!(With_Bot == With_Top))
                Depth = With_Bot;

            // Created only after all inputs have been read, so a missing or non-numeric entry
            // above throws before any spandrel exists.
            spandrel = new SecSpandrel(Width, Height, Depth);
            spandrel.Story = Convert.ToString(Lisp.Assoc("STORY", AllData));
            spandrel.covers.Bottom = CoversBot;
            spandrel.covers.Top = CoversTop;
            spandrel.LeaderFarness = TextScale;
            // The diagonal cover, the side covers and the side distances are fixed values, not
            // read from the data. The side covers are widened below for stepped sections.
            spandrel.covers.Diagonal = 0.15;
            spandrel.covers.Right = 0.05;
            spandrel.covers.Left = 0.05;
            spandrel.Sides.Left = 0.45;
            spandrel.Sides.Right = 0.45;
            spandrel.Fc = Fc;
            spandrel.Fy = Fy;
            // Ratios below 0.0012 are raised to 0.0012. The raised horizontal value also feeds the
            // minimum flexural term on the next line.
            spandrel.HorizontalRatio = Math.Max(HorizontalRatio, 0.0012);
            // Worked example: with Fy 400, With_Top 0.3, Height 1.0, CoversBot 0.05 and a
            // horizontal ratio of 0.0012, the term is 1.4/400 × 0.3 × 0.95 = 0.0009975, minus
            // 0.0006, giving 0.0003975. The division is floating-point because 1.4 is a double.
            double malminmumflex = (1.4 / (Fy) * With_Top * (Height - CoversBot) - spandrel.HorizontalRatio / 2);
            // The larger of the top and bottom input amounts is used, unless the minimum above is
            // bigger.
            spandrel.FlexuralReinforcment = Math.Max(Math.Max(Toppflex, LowerFlex),malminmumflex);
            spandrel.VerticalRatio = Math.Max(VerticalRatio, 0.0012);
            spandrel.DiagonalReinforcement = DiagonalRatio;
            spandrel.Scale = TextScale;
            spandrel.Right = Right2;
            spandrel.Left = Left1;
            spandrel.BoundryElementLeft = Left2;
            spandrel.BoundryElementRight = Right1;
            spandrel.DiagonalSituation = Diagoal2;
            spandrel.Label = Label;
            spandrel.SettingControl = strrupmode;
            spandrel.HorizontalExpression = Exp;
            spandrel.LastStory = LastStory;
            spandrel.UserUnit = UserUnit;

            // Height2 takes the bottom height and Width2 the top width. Each side cover grows by
            // half the width difference, so widths of 0.4 and 0.3 give covers of 0.05 + 0.05 =
            // 0.10.
            if (!(With_Bot == With_Top))
            {
                spandrel.Height2 = Height_Bot;
                spandrel.Width2 = With_Top;
                spandrel.covers.Right = 0.05 + (With_Bot - With_Top) / 2;
                spandrel.covers.Left = 0.05 + (With_Bot - With_Top) / 2;
            }


            List<double> topflexuralList = new List<double>();
            List<double> BottomflexuralList = new List<double>();
            List<double> verticalSizeList = new List<double>();
            List<double> diagonalSizeList = new List<double>();
            // The top and bottom lists are both filled from the same flexural size table.
            foreach (var item in FlexuralTable)
                topflexuralList.Add(Convert.ToDouble(item) / 1000);
            foreach (var item in FlexuralTable)
                BottomflexuralList.Add(Convert.ToDouble(item) / 1000);
            // Table sizes are divided by 1000, so an entry of 12 becomes 0.012.
            foreach (var item in VerticalTable)
                verticalSizeList.Add(Convert.ToDouble(item) / 1000);
            foreach (var item in DiagonalTable)
                diagonalSizeList.Add(Convert.ToDouble(item) / 1000);


            // Mesh 1 designs with fixed ratios and single main bars. Any other value uses the
            // input ratios, pairs of main bars and a possible second flexural layer.
            if (spandrel.Mesh == 1)
            {
                // Of the result, index 1 is used as the main bar size, index 2 as the added bar
                // size and index 3 as the added bar count. The count is truncated to int when
                // passed to Generator.
                double[] SingleFlexTable = spandrel.SingleflexuralDesigner(spandrel.FlexuralReinforcment, topflexuralList, BottomflexuralList);
                spandrel.flexuraltop.Main = SecRebar.Generator(new double[] { SingleFlexTable[1] });
                spandrel.flexuraltop.Added = SecRebar.Generator((int)(SingleFlexTable[3]), SingleFlexTable[2]);
                spandrel.flexuralbottom.Main = SecRebar.Generator(new double[] { SingleFlexTable[1] });
                spandrel.flexuralbottom.Added = SecRebar.Generator((int)(SingleFlexTable[3]), SingleFlexTable[2]);

                // Fixed ratios 0.0019 here and 0.0010 below replace the input ratios. Both stirrup
                // sets choose from the diagonal size list, with index 0 used as the bar size and
                // index 1 as the step.
                double[] HShearTable = spandrel.HstirrupCreator(0.0019, diagonalSizeList);
                spandrel.horizontalStirrup.Step = (HShearTable[1]);
                // HGenrator spreads bars over the horizontal stirrup domain at the given step and
                // size.
                spandrel.horizontalStirrup.Left = SecRebar.HGenrator(spandrel.CrossHorizontalStirrupDomain(), HShearTable[1], HShearTable[0]);

                double[] VShearTable1 = spandrel.VstirrupCreator(0.0010, diagonalSizeList);
                spandrel.VerticalStirrup1.Step = (VShearTable1[1]);
                spandrel.VerticalStirrup1.Left = SecRebar.Generator(new double[] { VShearTable1[0] });


                // Diagonal bars are built only for a non-zero input diagonal ratio. In this branch
                // the diagonal designer chooses from the flexural sizes, and every diagonal group
                // gets the same count and size.
                if (spandrel.DiagonalReinforcement != 0)
                {
                    double[] diagTable2 = spandrel.DiagonlDesigner(spandrel.DiagonalReinforcement, topflexuralList);
                    spandrel.DiagonalReinforcment.Top = SecRebar.Generator(Convert.ToInt32(diagTable2[1]), diagTable2[0]);
                    spandrel.DiagonalReinforcment.Bottom = SecRebar.Generator(Convert.ToInt32(diagTable2[1]), diagTable2[0]);
                    // Diagonal stirrup sections are single 0.010 bars, and both diagonal steps are
                    // fixed at 0.2.
                    spandrel.DiagonalStirrup1.Top = new SecRebar();
                    spandrel.DiagonalStirrup1.Top.Section = new Donut(0.010);
                    spandrel.DiagonalStirrup1.Bottom = new SecRebar();
                    spandrel.DiagonalStirrup1.Bottom.Section = new Donut(0.010);
                    spandrel.DiagonalReinforcment.Top = SecRebar.Generator(Convert.ToInt32(diagTable2[1]), diagTable2[0]);
                    spandrel.DiagonalReinforcment.Bottom = SecRebar.Generator(Convert.ToInt32(diagTable2[1]), diagTable2[0]);
                    spandrel.MidDiagonalReinforcment.Top = SecRebar.Generator(Convert.ToInt32(diagTable2[1]), diagTable2[0]);
                    spandrel.MidDiagonalReinforcment.Bottom = SecRebar.Generator(Convert.ToInt32(diagTable2[1]), diagTable2[0]);
                    spandrel.DiagonalStirrup1.step = 0.2;
                    spandrel.diagonal.step = 0.2;
                    spandrel.diagonal.Tops = SecRebar.Generator(spandrel.diagonalStirrupDomain(), 0.2, 0.010);
                    spandrel.diagonal.Bottoms = SecRebar.Generator(spandrel.diagonalStirrupDomain(), 0.2, 0.010);
                }
                // Vertical stirrups are spread over VerticalStirrupDomain at the step and size
                // from VShearTable1, on the left side only.
                spandrel.VerticalStirrup.Left = SecRebar.Generator(spandrel.VerticalStirrupDomain(), VShearTable1[1], VShearTable1[0]);
                spandrel.VerticalStirrup.Step = VShearTable1[1];
                // Mid-span main bars use a fixed 0.020 size, while the added bars reuse the end
                // section's single design.
                spandrel.Midflexuraltop.Main = SecRebar.Generator(new double[] { (0.020) });
                spandrel.Midflexuraltop.Added = SecRebar.Generator((int)(SingleFlexTable[3]), SingleFlexTable[2]);
                spandrel.Midflexuralbottom.Main = SecRebar.Generator(new double[] { (0.020) });
                spandrel.Midflexuralbottom.Added = SecRebar.Generator((int)(SingleFlexTable[3]), SingleFlexTable[2]);
                spandrel.MidhorizontalStirrup.Left = SecRebar.HGenrator(spandrel.CrossHorizontalStirrupDomain(), HShearTable[1], HShearTable[0]);
                spandrel.MidVerticalStirrup.Left = SecRebar.Generator(new double[] { VShearTable1[0] });

            }
            else
            {
                // Main bars are generated in pairs of the index 1 size. Index 3 gives the added
                // bar count and index 2 its size.
                double[] flexTable = spandrel.flexuralDesigner(spandrel.FlexuralReinforcment, topflexuralList, BottomflexuralList);
                spandrel.flexuraltop.Main = SecRebar.Generator(new double[] { flexTable[1], flexTable[1] });
                spandrel.flexuraltop.Added = SecRebar.Generator((int)(flexTable[3]), flexTable[2]);
                spandrel.flexuralbottom.Main = SecRebar.Generator(new double[] { flexTable[1], flexTable[1] });
                spandrel.flexuralbottom.Added = SecRebar.Generator((int)(flexTable[3]), flexTable[2]);
                var Check = (spandrel.Amchecker());

                // A zero at index 1 means no second layer. In that case the second-layer sets are
                // left as they were for now.
                double[] flexTable1 = spandrel.SecondDesigner(spandrel.FlexuralReinforcment, topflexuralList, BottomflexuralList);
                if (!(flexTable1[1] == 0))
                {
                    spandrel.secflexuralbottom.Main = SecRebar.Generator(new double[] { flexTable1[1], flexTable1[1] });
                    spandrel.secflexuralbottom.Added = SecRebar.Generator((int)(flexTable1[3]), flexTable1[2]);
                    spandrel.secflexuraltop.Main = SecRebar.Generator(new double[] { flexTable1[1], flexTable1[1] });
                    spandrel.secflexuraltop.Added = SecRebar.Generator((int)(flexTable1[3]), flexTable1[2]);
                }
                // The horizontal stirrups do not use this designer result. They are built on both
                // sides from the input spacing Space and size Bar.
                double[] HShearTable = spandrel.HstirrupCreator(HorizontalRatio, diagonalSizeList);
                spandrel.horizontalStirrup.Step = (Space);
                var cdo = (spandrel.CrossHorizontalStirrupDomain());
                spandrel.horizontalStirrup.Left = SecRebar.HGenrator(spandrel.CrossHorizontalStirrupDomain(), Space, Bar);
                spandrel.horizontalStirrup.Right = SecRebar.HGenrator(spandrel.CrossHorizontalStirrupDomain(), Space, Bar);


                // The flexural design is run again with the same inputs, and its results replace
                // the sets assigned above. In this pass a missing second layer still sets both
                // second-layer main lists, from two zero sizes.
                flexTable = spandrel.flexuralDesigner(spandrel.FlexuralReinforcment, topflexuralList, BottomflexuralList);
                spandrel.flexuraltop.Main = SecRebar.Generator(new double[] { flexTable[1], flexTable[1] });
                spandrel.flexuraltop.Added = SecRebar.Generator((int)(flexTable[3]), flexTable[2]);
                spandrel.flexuralbottom.Main = SecRebar.Generator(new double[] { flexTable[1], flexTable[1] });
                spandrel.flexuralbottom.Added = SecRebar.Generator((int)(flexTable[3]), flexTable[2]);
                Check = (spandrel.Amchecker());

                flexTable1 = spandrel.SecondDesigner(spandrel.FlexuralReinforcment, topflexuralList, BottomflexuralList);
                if (!(flexTable1[1] == 0))
                {
                    spandrel.secflexuralbottom.Main = SecRebar.Generator(new double[] { flexTable1[1], flexTable1[1] });
                    spandrel.secflexuralbottom.Added = SecRebar.Generator((int)(flexTable1[3]), flexTable1[2]);
                    spandrel.secflexuraltop.Main = SecRebar.Generator(new double[] { flexTable1[1], flexTable1[1] });
                    spandrel.secflexuraltop.Added = SecRebar.Generator((int)(flexTable1[3]), flexTable1[2]);
                }
                else
                {
                    spandrel.secflexuralbottom.Main = SecRebar.Generator(new double[2]);
                    spandrel.secflexuraltop.Main = SecRebar.Generator(new double[2]);
                }
                // Vertical stirrups use the floored VerticalRatio and the vertical size list.
                // Index 0 of the result is the bar size and index 1 the step.
                double[] VShearTable = spandrel.VstirrupCreator(spandrel.VerticalRatio, verticalSizeList);
                spandrel.VerticalStirrup1.Step = (VShearTable[1]);
                spandrel.VerticalStirrup1.Left = SecRebar.Generator(new double[] { VShearTable[0] });
                spandrel.VerticalStirrup1.Right = SecRebar.Generator(new double[] { VShearTable[0] });


                // Computed even for a zero ratio because diagTable[0] is read again below. With
                // DiagonalReinforcement equal to 0, none of its results are applied.
                double[] diagTable = spandrel.DiagonlDesigner(spandrel.DiagonalReinforcement, diagonalSizeList);
                if (spandrel.DiagonalReinforcement != 0)
                {
                    spandrel.DiagonalReinforcment.Top = SecRebar.Generator(Convert.ToInt32(diagTable[1]), diagTable[0]);
                    spandrel.DiagonalReinforcment.Bottom = SecRebar.Generator(Convert.ToInt32(diagTable[1]), diagTable[0]);
                    spandrel.DiagonalStirrup1.Top = new SecRebar();
                    spandrel.DiagonalStirrup1.Top.Section = new Donut(0.010);
                    spandrel.DiagonalStirrup1.Bottom = new SecRebar();
                    spandrel.DiagonalStirrup1.Bottom.Section = new Donut(0.010);
                }
                spandrel.VerticalStirrup.Left = SecRebar.Generator(spandrel.VerticalStirrupDomain(), VShearTable[1], VShearTable[0]);
                spandrel.VerticalStirrup.Right = SecRebar.Generator(spandrel.VerticalStirrupDomain(), VShearTable[1], VShearTable[0]);
                spandrel.VerticalStirrup.Step = VShearTable[1];
                if (spandrel.DiagonalReinforcement != 0)
                {
                    spandrel.DiagonalStirrup1.step = 0.2;
                    double Step = 0;
                    // Step is the smallest of eight bar diameters, 0.192 and 0.125, so it never
                    // exceeds 0.125. A 0.012 bar gives 0.096, a 0.020 bar gives 0.16 capped to
                    // 0.125, and a zero size gives 0.125.
                    if (diagTable[0] != 0)
                    {
                        double Step1 = Math.Min((8 * diagTable[0]), 0.192);
                        Step = Math.Min(Step1, 0.125);
                    }

                    else
                        Step = Math.Min(0.192, 0.125);
                    spandrel.diagonal.step = Step;
                    // Diagonal stirrups are 0.008 bars spread over diagonalStirrupDomain at that
                    // step, above and below.
                    spandrel.diagonal.Tops = SecRebar.Generator(spandrel.diagonalStirrupDomain(), Step, 0.008);
                    spandrel.diagonal.Bottoms = SecRebar.Generator(spandrel.diagonalStirrupDomain(), Step, 0.008);
                }

                // The mid-span flexural sets repeat the end section's second-pass design, on both
                // faces.
                spandrel.Midflexuraltop.Main = SecRebar.Generator(new double[] { flexTable[1], flexTable[1] });
                spandrel.Midflexuraltop.Added = SecRebar.Generator((int)(flexTable[3]), flexTable[2]);
                spandrel.Midflexuralbottom.Main = SecRebar.Generator(new double[] { flexTable[1], flexTable[1] });
                spandrel.Midflexuralbottom.Added = SecRebar.Generator((int)(flexTable[3]), flexTable[2]);

                // When there is no second layer, the mid-span main lists still receive the zero
                // size twice, and their added bars are not assigned.
                if (!(flexTable1[1] == 0))
                {
                    spandrel.MidSecflexuraltop.Main = SecRebar.Generator(new double[] { flexTable1[1], flexTable1[1] });
                    spandrel.MidSecflexuraltop.Added = SecRebar.Generator((int)(flexTable1[3]), flexTable1[2]);
                    spandrel.MidSecflexuralbottom.Main = SecRebar.Generator(new double[] { flexTable1[1], flexTable1[1] });
                    spandrel.MidSecflexuralbottom.Added = SecRebar.Generator((int)(flexTable1[3]), flexTable1[2]);
                }
                else
                {
                    spandrel.MidSecflexuraltop.Main = SecRebar.Generator(new double[] { flexTable1[1], flexTable1[1] });
                    spandrel.MidSecflexuralbottom.Main = SecRebar.Generator(new double[] { flexTable1[1], flexTable1[1] });

                }
                spandrel.MidhorizontalStirrup.Left = SecRebar.HGenrator(spandrel.CrossHorizontalStirrupDomain(), Space, Bar);
                spandrel.MidhorizontalStirrup.Right = SecRebar.HGenrator(spandrel.CrossHorizontalStirrupDomain(), Space, Bar);
                spandrel.MidVerticalStirrup.Left = SecRebar.Generator(new double[] { VShearTable[0] });
                spandrel.MidVerticalStirrup.Right = SecRebar.Generator(new double[] { VShearTable[0] });

                // Convert.ToInt32 rounds the count to the nearest integer, with halves going to
                // the even value, so 3.5 gives 4 and 2.5 gives 2. A zero bar size from the
                // designer falls back to four bars of that size.
                if (spandrel.DiagonalReinforcement != 0)
                {

                    if (diagTable[0] != 0)
                    {
                        spandrel.DiagonalReinforcment.Top = SecRebar.Generator(Convert.ToInt32(diagTable[1]), diagTable[0]);
                        spandrel.DiagonalReinforcment.Bottom = SecRebar.Generator(Convert.ToInt32(diagTable[1]), diagTable[0]);
                        spandrel.MidDiagonalReinforcment.Top = SecRebar.Generator(Convert.ToInt32(diagTable[1]), diagTable[0]);
                        spandrel.MidDiagonalReinforcment.Bottom = SecRebar.Generator(Convert.ToInt32(diagTable[1]), diagTable[0]);
                    }
                    else
                    {
                        spandrel.DiagonalReinforcment.Top = SecRebar.Generator(4, diagTable[0]);
                        spandrel.DiagonalReinforcment.Bottom = SecRebar.Generator(4, diagTable[0]);
                        spandrel.MidDiagonalReinforcment.Top = SecRebar.Generator(4, diagTable[0]);
                        spandrel.MidDiagonalReinforcment.Bottom = SecRebar.Generator(4, diagTable[0]);
                    }

                }
            }
            // Called last, after every bar set above has been assigned.
            spandrel.Load();
        }
        /// <summary>
        /// Delegates to the spandrel's Load2; Load must already have created the spandrel.
        /// </summary>
        public void Load2()
        {
            spandrel.Load2();
        }

        /// <summary>
        /// Adds the mid-span section outline and its bars. The mesh branch adds the diagonal bars
        /// without checking the ratio and adds no diagonal stirrups. The non-mesh branch adds
        /// diagonal bars and stirrups only for a non-zero ratio, then the second flexural layer.
        /// </summary>
        public void section3()
        {
            if (spandrel.Mesh == 1)
            {
                Add(spandrel.MidSpanSection);

                foreach (var item in spandrel.MidflexuretoEntity())
                    Add(item);

                foreach (var item in spandrel.MidHshearaltoEntity())
                    Add(item);
                foreach (var item in spandrel.MidVshearaltoEntity())
                    Add(item);
                foreach (var item in spandrel.MidDiagonalReinforcementtoEntity())
                    Add(item);
            }
            else
            {
                Add(spandrel.MidSpanSection);
                foreach (var item in spandrel.MidflexuretoEntity())
                    Add(item);
                foreach (var item in spandrel.MidHshearaltoEntity())
                    Add(item);
                foreach (var item in spandrel.MidVshearaltoEntity())
                    Add(item);
                if (spandrel.DiagonalReinforcement != 0)
                {
                    foreach (var item in spandrel.MidDiagonalReinforcementtoEntity())
                        Add(item);
                    foreach (var item in spandrel.MidDiagonalStirruptoEntity())
                        Add(item);
                }
                foreach (var item in spandrel.MidSecflexuretoEntity())
                    Add(item);
            }
        }
        /// <summary>
        /// The mesh branch always adds the mid-span leaders, dimensions and title. The non-mesh
        /// branch adds nothing unless DiagonalReinforcment.Top has entries.
        /// </summary>
        public void Section3Leder()
        {
            if (spandrel.Mesh == 1)
            {

                foreach (var item in spandrel.MidFlexuralleaderToenity())
                    Add(item);
                foreach (var item in spandrel.MidShearalleaderToenity())
                    Add(item);
                foreach (var item in spandrel.MidShearalVerticalleaderToenity())
                    Add(item);
                foreach (var item in spandrel.MidSectionDimToEntity())
                    Add(item);
                foreach (var item in spandrel.Titlesection2toEntity())
                    Add(item);
            }
            else
            {
                if (spandrel.DiagonalReinforcment.Top.Count != 0)
                {
                    foreach (var item in spandrel.MidFlexuralleaderToenity())
                        Add(item);
                    foreach (var item in spandrel.MidShearalleaderToenity())
                        Add(item);
                    foreach (var item in spandrel.MidShearalVerticalleaderToenity())
                        Add(item);
                    foreach (var item in spandrel.MidSectionDimToEntity())
                        Add(item);
                    foreach (var item in spandrel.Titlesection2toEntity())
                        Add(item);
                }
            }
        }
        /// <summary>
        /// Adds the width section with its flexural, horizontal and vertical bars. The mesh branch
        /// adds diagonal bars and stirrups only for a non-zero ratio. The non-mesh branch always
        /// adds the diagonal bars, checks the ratio only for the stirrups, and ends with the second
        /// flexural layer.
        /// </summary>
        public void section2()
        {
            if (spandrel.Mesh == 1)
            {
                Add(spandrel.WidthSection);
                foreach (var item in spandrel.flexuretoEntity())
                    Add(item);
                foreach (var item in spandrel.HshearaltoEntity())
                    Add(item);
                foreach (var item in spandrel.VshearaltoEntity())
                    Add(item);
                if (spandrel.DiagonalReinforcement != 0)
                {
                    foreach (var item in spandrel.DiagonalReinforcementtoEntity())
                        Add(item);
                    foreach (var item in spandrel.DiagonalStirruptoEntity())
                        Add(item);
                }
            }
            else
            {
                Add(spandrel.WidthSection);
                foreach (var item in spandrel.flexuretoEntity())
                    Add(item);

                foreach (var item in spandrel.HshearaltoEntity())
                    Add(item);

                foreach (var item in spandrel.VshearaltoEntity())
                    Add(item);

                foreach (var item in spandrel.DiagonalReinforcementtoEntity())
                    Add(item);

                if (spandrel.DiagonalReinforcement != 0)
                    foreach (var item in spandrel.DiagonalStirruptoEntity())
                        Add(item);

                foreach (var item in spandrel.SecflexuretoEntity())
                    Add(item);
            }
        }
        /// <summary>
        /// Both branches add the same leaders, dimensions and title, with diagonal text only for a
        /// non-zero ratio. The non-mesh branch also adds the second-layer flexural leaders after
        /// the title.
        /// </summary>
        public void Section2Leders()
        {
            if (spandrel.Mesh == 1)
            {


                foreach (var item in spandrel.FlexuralleaderToenity())
                    Add(item);
                foreach (var item in spandrel.ShearalleaderToenity())
                    Add(item);
                foreach (var item in spandrel.ShearalVerticalleaderToenity())
                    Add(item);
                if (spandrel.DiagonalReinforcement != 0)
                {
                    foreach (var item in spandrel.DiagonalTextToEntities())
                        Add(item);
                }
                foreach (var item in spandrel.SectionOneDimToEntity())
                    Add(item);
                foreach (var item in spandrel.Titlesection1toEntity())
                    Add(item);
            }

            else
            {
                foreach (var item in spandrel.FlexuralleaderToenity())
                    Add(item);
                foreach (var item in spandrel.ShearalleaderToenity())
                    Add(item);
                foreach (var item in spandrel.ShearalVerticalleaderToenity())
                    Add(item);
                if (spandrel.DiagonalReinforcement != 0)
                {
                    foreach (var item in spandrel.DiagonalTextToEntities())
                        Add(item);
                }
                foreach (var item in spandrel.SectionOneDimToEntity())
                    Add(item);
                foreach (var item in spandrel.Titlesection1toEntity())
                    Add(item);

                foreach (var item in spandrel.SecFlexuralleaderToenity())
                    Add(item);
            }
        }

        /// <summary>
        /// Front view: outline, flexural, vertical and horizontal bars, then diagonal bars,
        /// stirrups and section signs. The mesh branch also adds every front-view leader itself
        /// without checking the ratio. The non-mesh branch adds no leaders here.
        /// </summary>
        public void section1()
        {


            if (spandrel.Mesh == 1)
            {
                foreach (var item in spandrel.FvtoEntity())
                    Add(item);
                foreach (var item in spandrel.flexuretoEntity2())
                    Add(item);
                foreach (var item in spandrel.FrontViewVerticaltoEntity())
                    Add(item);
                foreach (var item in spandrel.FrontViewHorizontaltoEntity())
                    Add(item);
                if (spandrel.DiagonalReinforcement != 0)
                {
                    foreach (var item in spandrel.DiagonalReinforcementtoEntity2())
                        Add(item);
                    foreach (var item in spandrel.diagonalStirruptoEmtityFv())
                        Add(item);
                }
                foreach (var item in spandrel.SignstoEntities())
                    Add(item);
                // The second set of signs depends on the diagonal bar list having entries, not on
                // the diagonal ratio.
                if (spandrel.DiagonalReinforcment.Top.Count != 0)
                {
                    foreach (var item in spandrel.SignstoEntities2())
                        Add(item);
                }
                foreach (var item in spandrel.FlexuralleadersFvToEntity())
                    Add(item);
                foreach (var item in spandrel.VerticalleaderToEntity())
                    Add(item);
                foreach (var item in spandrel.HorizontalleaderToEntity())
                    Add(item);
                foreach (var item in spandrel.DiagonalleaderToEntity())
                    Add(item);
                foreach (var item in spandrel.DiagonalStirrupleaderToEntity())
                    Add(item);

            }
            else
            {

                foreach (var item in spandrel.FvtoEntity())
                    Add(item);
                foreach (var item in spandrel.flexuretoEntity2())
                    Add(item);

                foreach (var item in spandrel.FrontViewVerticaltoEntity())
                    Add(item);
                foreach (var item in spandrel.FrontViewHorizontaltoEntity())
                    Add(item);

                foreach (var item in spandrel.DiagonalReinforcementtoEntity2())
                    Add(item);

                if (spandrel.DiagonalReinforcement != 0)
                    foreach (var item in spandrel.diagonalStirruptoEmtityFv())
                        Add(item);

                // The second flexural layer is drawn only when its bottom main list has entries.
                if (spandrel.secflexuralbottom.Main.Count != 0)
                {
                    foreach (var item in spandrel.SecflexuretoEntity2())
                        Add(item);
                }

                foreach (var item in spandrel.SignstoEntities())
                    Add(item);
                if (spandrel.DiagonalReinforcment.Top.Count != 0)
                {
                    foreach (var item in spandrel.SignstoEntities2())
                        Add(item);
                }
            }
        }
        /// <summary>
        /// Adds the front-view leaders, dimensions and title. Diagonal leaders are added only for a
        /// non-zero ratio, and the non-mesh branch also adds the second-layer flexural leaders.
        /// </summary>
        public void Secition1Leaders()
        {
            if (spandrel.Mesh == 1)
            {
                foreach (var item in spandrel.FlexuralleadersFvToEntity())
                    Add(item);
                foreach (var item in spandrel.VerticalleaderToEntity())
                    Add(item);
                foreach (var item in spandrel.HorizontalleaderToEntity())
                    Add(item);
                if (spandrel.DiagonalReinforcement != 0)
                {
                    foreach (var item in spandrel.DiagonalStirrupleaderToEntity())
                        Add(item);
                    foreach (var item in spandrel.DiagonalleaderToEntity())
                        Add(item);
                }
                foreach (var item in spandrel.FrontViewDimToEntity())
                    Add(item);
                foreach (var item in spandrel.TitleToEntity())
                    Add(item);
            }
            else
            {
                foreach (var item in spandrel.FlexuralleadersFvToEntity())
                    Add(item);
                foreach (var item in spandrel.VerticalleaderToEntity())
                    Add(item);
                foreach (var item in spandrel.HorizontalleaderToEntity())
                    Add(item);
                foreach (var item in spandrel.SecFlexuralleadersFvToEntity())
                    Add(item);

                if (spandrel.DiagonalReinforcement != 0)
                {
                    foreach (var item in spandrel.DiagonalStirrupleaderToEntity())
                        Add(item);
                    foreach (var item in spandrel.DiagonalleaderToEntity())
                        Add(item);
                }
                foreach (var item in spandrel.FrontViewDimToEntity())
                    Add(item);
                foreach (var item in spandrel.TitleToEntity())
                    Add(item);
            }
        }

        /// <summary>
        /// Copies leader handles from the spandrel into XData under one shared key, each on one
        /// chosen polyline of its bar group. Every write is guarded by a check on the group's
        /// count.
        /// </summary>
        public void HandleInserter()
        {
            var handle = spandrel.FvLeaderHandle;
            // The flexural handle goes on the first top main bar.
            if (spandrel.flexuraltop.Main.Count != 0)
                spandrel.flexuraltop.Main[0].Polyline.Edit(p => p.XData["SAZE_SPANDREL_LEADERHANDLE"] = handle);
            var verthandle = spandrel.FvVerticalLeaderHandle;

            // The vertical handle goes on the last left vertical stirrup, and only when there are
            // at least two.
            var Count = spandrel.VerticalStirrup.Left.Count;
            if (Count >= 2)
                spandrel.VerticalStirrup.Left[Count - 1].Polyline.Edit(q => q.XData["SAZE_SPANDREL_LEADERHANDLE"] = verthandle);
            var horiSontalhandle = spandrel.FvHorizontalLeaderHandle;
            // With exactly one horizontal stirrup, the handle goes on that stirrup. With more, it
            // goes on the index given by getHorizontalRebar; the else pairs with the inner if.
            if (spandrel.horizontalStirrup.Left.Count != 0)
                if (spandrel.horizontalStirrup.Left.Count == 1)
                    spandrel.horizontalStirrup.Left[0].Polyline.Edit(v => v.XData["SAZE_SPANDREL_LEADERHANDLE"] = horiSontalhandle);
                else spandrel.horizontalStirrup.Left[spandrel.getHorizontalRebar].Polyline.Edit(w => w.XData["SAZE_SPANDREL_LEADERHANDLE"] = horiSontalhandle);
            // The second-layer handle is read and written only when the top second-layer main list
            // has entries.
            if (spandrel.secflexuraltop.Main.Count != 0)
            {
                var secflexuralhandle = spandrel.FvSecFlexuralHandle;
                spandrel.secflexuraltop.Main[0].Polyline.Edit(p => p.XData["SAZE_SPANDREL_LEADERHANDLE"] = secflexuralhandle);
            }
            // The check reads Top but the write goes to Bottom[2], so the bottom list needs at
            // least three entries.
            if (spandrel.DiagonalReinforcment.Top.Count != 0)
            {
                var diaonalHandle = spandrel.FvDiagonalHandle;
                spandrel.DiagonalReinforcment.Bottom[2].Polyline.Edit(r => r.XData["SAZE_SPANDREL_LEADERHANDLE"] = diaonalHandle);
            }
        }
    }





}
