/*
 * Drives the page for one stair flight: the step count with either rise and going or span and
 * height, the two landings, the flight direction, and the support at each end. Static defaults are
 * set by the static constructor and given to each control's Default in OnStart. OnRun sets unit
 * powers and bindings, links this flight's first landing elevation to the previous flight's end
 * landing elevation, and applies the current support choices. The change handlers keep Height =
 * Rise × N and Span = Going × N, and set the end landing elevation to the first landing elevation
 * plus Height. With auto-calculation on, each hanger height becomes the storey height from the
 * UCGeneral page minus that landing's elevation. Several handlers act only when the edited control
 * has focus, so values set by code do not feed back into the field they came from.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NorreLia.Application;
using System.Linq;
using System.Drawing;
using UnitsNet;
using UnitsNet.Units;
using NorreLia.Mathematics;
using System.Reflection;


namespace NorreLia.UserInterface.Staircase
{
    //***************|
    //
    //     UCFlight
    //
    //***************|

    public class UCFlight : UCBase
    {

        #region "Properties"

        //****************|
        //     FIELDS     |
        //****************|

        internal static bool UseSpanDefault, UseGoingDefault;
        /// <summary>
        /// Static defaults shared by every flight page. OnStart reads them into each control's
        /// Default, so a change here only affects pages whose OnStart runs afterwards.
        /// </summary>
        internal static int NumOfStepsDefault;
        internal static double SpanDefault, HeightDefault, RiseDefault, GoingDefault;
        internal static double RelativeAngleDefault, AbsAngleDefault;
        internal static double FirstLandingLengthDefault, FirstLandingElevationDefault;
        internal static double EndLandingLengthDefault, EndLandingElevationDefault;
        internal static bool UseAbsAngleDefault, SpcOnScrDefault;
        /// <summary>
        /// Defaults for the d and h boxes on the On Foundation panel of the first support.
        /// </summary>
        internal static double dDefault, hDefault;
        internal static double FirstSupportHeightDefault, FirstSupportHorPositionDefault;
        internal static double FirstBeamHDefault, FirstBeamBDefault;
        /// <summary>
        /// Must match one of the SupportType strings, because the support handler branches on these
        /// exact texts.
        /// </summary>
        internal static string FirstSupportChoicesDefault;
        internal static double EndSupportHeightDefault, EndSupportHorPositionDefault;
        internal static double EndBeamHDefault, EndBeamBDefault;
        internal static string EndSupportChoicesDefault;
        /// <summary>
        /// Defaults for the two "Automatically calculate" check boxes that drive the hanger
        /// heights.
        /// </summary>
        internal static bool EndAutoCalcDefault, FirstAutoCalcDefault;

        /// <summary>
        /// The order matters. Index 3, "On Foundation", is left out of the end-support list in
        /// OnStart and is tested by position in the support handler. The other entries are compared
        /// as literal strings there.
        /// </summary>
        public static string[] SupportType = {"Beam", "End Hanger", "Side Hanger", "On Foundation"};




        //***************|
        //   PROPERTIES  |
        //***************|

        private int FlightIndex => Convert.ToInt16(this.Prefix.TrimStart("Flight".ToCharArray())) - 1;
        /// <summary>
        /// Finds the UCGeneral page by its type name. Single throws if there is no such page or
        /// more than one, and a null cast result would throw when StoryHeight is read.
        /// </summary>
        private double storyHeight => ((pages.Single(p => p.GetType().Name == "UCGeneral") as UCGeneral)).doubleBox_StoryHeight.Value;

        #endregion




        #region "Events"

        /// <summary>
        /// Runs once, before the type is first used, so the defaults are in place before any
        /// instance reaches OnStart.
        /// </summary>
        static UCFlight()
        {
            ResetToDefault();
        }


        /// <summary>
        /// Builds the controls only. Defaults come in OnStart, and bindings and unit powers come in
        /// OnRun.
        /// </summary>
        public UCFlight()
        //**************************************************|
        //                       Constructor                |
        //**************************************************|
        {

            InitializeComponent();

        }


        /// <summary>
        /// Restores the built-in defaults. They fit together: 8 steps × 0.18 rise = 1.44 height,
        /// and 8 × 0.3 going = 2.4 span. The end landing elevation default 0 + 1.44 = 1.44 matches
        /// what OnFirstLandingElevationChange would compute from a first landing at 0.
        /// </summary>
        public static void ResetToDefault()
        //*********************|
        //   ResetToDefault    |
        //*********************|
        {
            UseSpanDefault = false;
            UseGoingDefault = true;

            NumOfStepsDefault = 8;

            SpanDefault = 2.4;
            HeightDefault = 1.44;
            RiseDefault = 0.18;
            GoingDefault = 0.3;

            RelativeAngleDefault = 90;
            AbsAngleDefault = 0;

            FirstLandingLengthDefault = 1;
            FirstLandingElevationDefault = 0;
            EndLandingLengthDefault = 1;
            EndLandingElevationDefault = 1.44;

            UseAbsAngleDefault = true;
            SpcOnScrDefault = false;

            dDefault = 0.3;
            hDefault = 0.6;

            FirstSupportHeightDefault = 0;
            FirstSupportHorPositionDefault = 0;
            FirstBeamHDefault = 0.35;
            FirstBeamBDefault = 0.4;
            FirstSupportChoicesDefault = "Beam";

            EndSupportHeightDefault = 0;
            EndSupportHorPositionDefault = 0;
            EndBeamHDefault = 0.35;
            EndBeamBDefault = 0.4;
            EndSupportChoicesDefault = "Beam";

            EndAutoCalcDefault = true;
            FirstAutoCalcDefault = true;

        }


        public override void OnStart()
        //**************************************************|
        //                          onStart                 |
        //**************************************************|
        {
            // The base step runs before the defaults are assigned.
            base.OnStart();

            this.intBox_NumOfSteps.Default = NumOfStepsDefault;

            this.doubleBox_Span.Default = SpanDefault;
            this.doubleBox_Height.Default = HeightDefault;
            this.doubleBox_Rise.Default = RiseDefault;
            this.doubleBox_Going.Default = GoingDefault;

            this.doubleBox_RelativeAngle.Default = RelativeAngleDefault;
            this.doubleBox_AbsAngle.Default = AbsAngleDefault;

            this.doubleBox_FirstLandingLength.Default = FirstLandingLengthDefault;
            this.doubleBox_FirstLandingElevation.Default = FirstLandingElevationDefault;
            this.doubleBox_EndLandingLength.Default = EndLandingLengthDefault;
            this.doubleBox_EndLandingElevation.Default = EndLandingElevationDefault;

            this.radioButton_UseGoing.Default = UseGoingDefault;
            this.radioButton_UseAbsAngle.Default = UseAbsAngleDefault;
            this.checkBox_SpcOnScr.Default = SpcOnScrDefault;

            // Both support lists are filled from SupportType. The end list skips "On Foundation",
            // so it holds three entries and its SelectedIndex can never be 3.
            foreach (string type in SupportType)
            {
                this.comboBox_FirstSupportChoices.Values.Add(type);
                if (type != SupportType[3])
                    this.comboBox_EndSupportChoices.Values.Add(type);
            }

            this.doubleBox_d.Default = dDefault;
            this.doubleBox_h.Default = hDefault;

            this.doubleBox_FirstSupportHeight.Default = FirstSupportHeightDefault;
            this.doubleBox_FirstSupportHorPosition.Default = FirstSupportHorPositionDefault;
            this.doubleBox_FirstBeamH.Default = FirstBeamHDefault;
            this.doubleBox_FirstBeamB.Default = FirstBeamBDefault;
            this.comboBox_FirstSupportChoices.Default = FirstSupportChoicesDefault;

            this.doubleBox_EndSupportHeight.Default = EndSupportHeightDefault;
            this.doubleBox_EndSupportHorPosition.Default = EndSupportHorPositionDefault;
            this.doubleBox_EndBeamH.Default = EndBeamHDefault;
            this.doubleBox_EndBeamB.Default = EndBeamBDefault;
            this.comboBox_EndSupportChoices.Default = EndSupportChoicesDefault;

            this.checkBox_FirstAutoCalc.Default = FirstAutoCalcDefault;
            this.checkBox_EndAutoCalc.Default = EndAutoCalcDefault;

            // For every flight after the first, the first landing elevation is locked, because
            // OnRun binds it to the previous flight's end landing elevation.
            if (this.FlightIndex > 0)
                this.doubleBox_FirstLandingElevation.Enabled = false;

        }


        public override void OnRun()
        //**************************************************|
        //                          onRun                   |
        //**************************************************|
        {
            // The base step runs before the bindings below are made.
            base.OnRun();

            // Each call passes Binder a control, the property name "enabled" and a radio button.
            // The span/height boxes and buttons go with UseSpan, and the going/rise group goes
            // with UseGoing.
            Binder.Bind(this.doubleBox_Span, "enabled", this.radioButton_UseSpan);
            Binder.Bind(this.doubleBox_Height, "enabled", this.radioButton_UseSpan);
            Binder.Bind(this.button_Span, "enabled", this.radioButton_UseSpan);
            Binder.Bind(this.button_Height, "enabled", this.radioButton_UseSpan);
            Binder.Bind(this.button_SpanHeight, "enabled", this.radioButton_UseSpan);

            Binder.Bind(this.doubleBox_Going, "enabled", this.radioButton_UseGoing);
            Binder.Bind(this.doubleBox_Rise, "enabled", this.radioButton_UseGoing);
            Binder.Bind(this.button_Going, "enabled", this.radioButton_UseGoing);
            Binder.Bind(this.button_Rise, "enabled", this.radioButton_UseGoing);
            Binder.Bind(this.button_GoingRise, "enabled", this.radioButton_UseGoing);

            // The angle boxes get UnitPower(0, 0). Every landing and step dimension gets a second
            // argument of 1.
            this.doubleBox_AbsAngle.UnitPower = new UnitPower(0, 0);
            this.doubleBox_RelativeAngle.UnitPower = new UnitPower(0, 0);

            this.doubleBox_FirstLandingLength.UnitPower = new UnitPower(0, 1);
            this.doubleBox_FirstLandingElevation.UnitPower = new UnitPower(0, 1);
            this.doubleBox_EndLandingLength.UnitPower = new UnitPower(0, 1);
            this.doubleBox_EndLandingElevation.UnitPower = new UnitPower(0, 1);

            this.doubleBox_Height.UnitPower = new UnitPower(0, 1);
            this.doubleBox_Span.UnitPower = new UnitPower(0, 1);
            this.doubleBox_Rise.UnitPower = new UnitPower(0, 1);
            this.doubleBox_Going.UnitPower = new UnitPower(0, 1);

            // These boxes set Length on the UnitPower object they already hold instead of creating
            // a new one. That object must be non-null at this point.
            this.doubleBox_EndBeamH.UnitPower.Length = 1;
            this.doubleBox_EndBeamB.UnitPower.Length = 1;
            this.doubleBox_EndSupportHorPosition.UnitPower.Length = 1;
            this.doubleBox_EndSupportHeight.UnitPower.Length = 1;

            this.doubleBox_FirstBeamB.UnitPower.Length = 1;
            this.doubleBox_FirstBeamH.UnitPower.Length = 1;
            this.doubleBox_FirstSupportHorPosition.UnitPower.Length = 1;
            this.doubleBox_FirstSupportHeight.UnitPower.Length = 1;

            this.doubleBox_d.UnitPower.Length = 1;
            this.doubleBox_h.UnitPower.Length = 1;

            // This assumes the flight's position in AllFlights matches its prefix number. For
            // example, "Flight2" gives index 1, so the previous flight is AllFlights[0].
            if (this.FlightIndex > 0)
            {
                UCFlight upperFlightForm = AllFlights[this.FlightIndex] as UCFlight;
                UCFlight downFlightForm = AllFlights[this.FlightIndex - 1] as UCFlight;

                // Binds the upper flight's first landing elevation "Value" to the lower flight's
                // end landing elevation. That end value is itself first elevation plus height on
                // the lower flight.
                Binder.Bind(upperFlightForm.doubleBox_FirstLandingElevation, "Value", downFlightForm.doubleBox_EndLandingElevation);
            }

            // Applies the current support choices once so the pictures, panels and field states
            // match the loaded selection. The end support is applied first, then the first
            // support. Auto-calculation inside runs only if a combo has focus.
            this.comboBox_SupportChoices_ValueChanged(this.comboBox_EndSupportChoices, new ValueChangedArgs(1));
            this.comboBox_SupportChoices_ValueChanged(this.comboBox_FirstSupportChoices, new ValueChangedArgs(1));
        }


        /// <summary>
        /// Recomputes both totals from the per-step values, whichever radio button is selected. For
        /// example, 10 steps with rise 0.18 and going 0.3 give Height 1.8 and Span 3.0. Neither
        /// target box has focus, so their handlers do not recompute Rise or Going.
        /// </summary>
        private void intBox_NumOfSteps_ValueChanged(object sender, ValueChangedArgs e)
        //**************************************************|
        //              intBox_NumOfSteps_ValueChanged      |
        //**************************************************|
        {

            this.doubleBox_Height.Value = this.doubleBox_Rise.Value * this.intBox_NumOfSteps.Value;
            this.doubleBox_Span.Value = this.doubleBox_Going.Value * this.intBox_NumOfSteps.Value;

        }


        private void doubleBox_Span_ValueChanged(object sender, ValueChangedArgs e)
        //**************************************************|
        //              doubleBox_Span_Changed              |
        //**************************************************|
        {

            // Focus marks a user edit. Without this check, the Going change set here would compute
            // Span again in a loop. The N ≠ 0 test blocks a division by zero, although the step
            // box has a minimum of 1.
            if (this.doubleBox_Span.Focused)
                if (this.intBox_NumOfSteps.Value != 0)
                    this.doubleBox_Going.Value = doubleBox_Span.Value / this.intBox_NumOfSteps.Value;

        }


        /// <summary>
        /// Also wired to the SpcOnScr check box's ValueChanged, so sender may be that check box.
        /// </summary>
        private void doubleBox_Height_ValueChanged(object sender, ValueChangedArgs e)
        //**************************************************|
        //              doubleBox_Height_ValueChanged       |
        //**************************************************|
        {

            // When the user types a height, the rise follows: 2.0 over 8 steps gives 0.25.
            if (this.doubleBox_Height.Focused)
                if (this.intBox_NumOfSteps.Value != 0)
                    this.doubleBox_Rise.Value = this.doubleBox_Height.Value / this.intBox_NumOfSteps.Value;

            // Runs on every height change, focused or not, so the end landing elevation always
            // tracks the new height.
            this.OnFirstLandingElevationChange(sender, e);
        }


        private void CalculateFirstSupportHeight()
        {
            // Same formula as the auto-calc handler. With a storey height of 3.0 and a landing at
            // 1.44, the support height is 1.56.
            this.doubleBox_FirstSupportHeight.Value = storyHeight - this.doubleBox_FirstLandingElevation.Value;
        }


        private void CalculateEndSupportHeight()
        {
            this.doubleBox_EndSupportHeight.Value = storyHeight - this.doubleBox_EndLandingElevation.Value;
        }


        private void doubleBox_Going_ValueChanged(object sender, ValueChangedArgs e)
        //**************************************************|
        //              doubleBox_Going_ValueChanged        |
        //**************************************************|
        {

            // Editing the going rescales the span: 0.28 × 8 gives 2.24. The Span handler then
            // skips its update, because Span has no focus.
            if (this.doubleBox_Going.Focused)
                if (this.intBox_NumOfSteps.Value != 0)
                    this.doubleBox_Span.Value = this.doubleBox_Going.Value * this.intBox_NumOfSteps.Value;

        }


        private void doubleBox_Rise_ValueChanged(object sender, ValueChangedArgs e)
        //**************************************************|
        //              doubleBox_Rise_ValueChanged         |
        //**************************************************|
        {
            // Editing the rise rescales the height: 0.2 × 8 gives 1.6. That height change then
            // refreshes the end landing elevation.
            if (this.doubleBox_Rise.Focused)
                if (this.intBox_NumOfSteps.Value != 0)
                    this.doubleBox_Height.Value = this.doubleBox_Rise.Value * this.intBox_NumOfSteps.Value;

        }


        /// <summary>
        /// Both landing-length boxes are wired here, so each change refreshes both
        /// horizontal-position limits and both side-hanger positions.
        /// </summary>
        private void doubleBox_FirstLandingLength_ValueChanged(object sender, ValueChangedArgs e)
        //**************************************************|
        //           doubleBox_FirstLandingLength_Changed   |
        //**************************************************|
        {

            this.doubleBox_FirstSupportHorPosition.Maximum = this.doubleBox_FirstLandingLength.Value;
            this.doubleBox_EndSupportHorPosition.Maximum = this.doubleBox_EndLandingLength.Value;

            // A side hanger is held at the far edge of its landing, so its position follows the
            // landing length.
            if (this.comboBox_FirstSupportChoices.Value as string == "Side Hanger")
                this.doubleBox_FirstSupportHorPosition.Value = this.doubleBox_FirstLandingLength.Value;

            if (this.comboBox_EndSupportChoices.Value as string == "Side Hanger")
                this.doubleBox_EndSupportHorPosition.Value = this.doubleBox_EndLandingLength.Value;

        }


        private void radioButton_UseAbsAngle_CheckedChanged(object sender, EventArgs e)
        //**************************************************|
        //              radioButton_UseAbsAngle_CheckedChanged|
        //**************************************************|
        {
            

                // An angle box is enabled only when its radio button is selected and "Specify on
                // screen" is off. Otherwise both boxes stay disabled.
                if (this.radioButton_UseAbsAngle.Value)
                {

                    if (this.checkBox_SpcOnScr.Value == false)
                        this.doubleBox_AbsAngle.Enabled = true;
                    else
                        this.doubleBox_AbsAngle.Enabled = false;

                    this.doubleBox_RelativeAngle.Enabled = false;

                }
                else
                {
                    this.doubleBox_AbsAngle.Enabled = false;
                    if (this.checkBox_SpcOnScr.Value == false)
                        this.doubleBox_RelativeAngle.Enabled = true;
                    else
                        this.doubleBox_RelativeAngle.Enabled = false;
                }

            
        }


        private void checkBox_SpcOnScr_ValueChanged(object sender, EventArgs e)
        //**************************************************|
        //              checkBox_SpcOnScr_ValueChanged      |
        //**************************************************|
        {
            // When the direction is picked on screen, neither angle mode can be chosen. The
            // enabled state of the angle boxes is then worked out again.
            if (this.checkBox_SpcOnScr.Value)
            {

                this.radioButton_UseAbsAngle.Enabled = false;
                this.radioButton_UseRelativeAngle.Enabled = false;

            }
            else
            {

                this.radioButton_UseRelativeAngle.Enabled = true;
                this.radioButton_UseAbsAngle.Enabled = true;

            }


            this.radioButton_UseAbsAngle_CheckedChanged(sender, e);

        }


        /// <summary>
        /// Both radio buttons share the same enabling logic, so a change on either one runs it.
        /// </summary>
        private void radioButton_UseRelativeAngle_CheckedChanged(object sender, EventArgs e)
        //**************************************************|
        //              radioButton_UseRelativeAngle_CheckedChanged|
        //**************************************************|
        {

            this.radioButton_UseAbsAngle_CheckedChanged(sender, e);

        }


        /// <summary>
        /// Serves both support combos. It sets the support picture, shows or hides the fields that
        /// apply to the chosen type, and locks or fills the horizontal position.
        /// </summary>
        private void comboBox_SupportChoices_ValueChanged(object sender, ValueChangedArgs e)
        {
            string firstOrEnd;
            // Any sender whose Name is not comboBox_FirstSupportChoices is treated as the end
            // support.
            ComboBox senderComboBox = sender as ComboBox;

            if (senderComboBox.Name == "comboBox_FirstSupportChoices")
                firstOrEnd = "First";
            else 
                firstOrEnd = "End";

            // Only the first support list contains index 3, so this branch always updates the
            // first support's picture and panels.
            if (senderComboBox.SelectedIndex == 3)
            {
                this.pictureBox_FirstSupport.Image = Resource.OnFoundation;
                this.panel_firstsupp.Visible = false;
                this.panel_OnFoundation.Visible = true;
            }
            else
            {
                // These point at the First or End set of controls, so the cases below can work on
                // either side.
                Label lableXpos = null, labelHeight = null;
                DoubleBox doubleBoxXpos = null, doubleBoxHeight = null;
                CheckBox autocalc = null;

                switch (firstOrEnd)
                {
                    case "First":
                        lableXpos = this.label_FirstHorPos;
                        labelHeight = this.label_Firsthanghei;
                        doubleBoxXpos = this.doubleBox_FirstSupportHorPosition;
                        doubleBoxHeight = this.doubleBox_FirstSupportHeight;
                        autocalc = this.checkBox_FirstAutoCalc;
                        break;
                    case "End":
                        lableXpos = this.label_EndHorPos;
                        labelHeight = this.label_Endhanghei;
                        doubleBoxXpos = this.doubleBox_EndSupportHorPosition;
                        doubleBoxHeight = this.doubleBox_EndSupportHeight;
                        autocalc = this.checkBox_EndAutoCalc;
                        break;
                }

                // Only the first support has an On Foundation panel to swap out, so the end panel
                // is left as it is.
                if (firstOrEnd == "First")
                {
                    this.panel_OnFoundation.Visible = false;
                    this.panel_firstsupp.Visible = true;
                }

                switch (senderComboBox.Value as string)
                {
                    case "Beam":
                        switch (firstOrEnd)
                        {
                            case "First":
                                this.pictureBox_FirstSupport.Image = Resource.FirstBeam;
                                // To solve recursion
                                this.Parameters[Prefix + "_FirstSupportHeight"] = 0;
                                break;
                            case "End":
                                this.pictureBox_EndSupport.Image = Resource.EndBeam;
                                this.Parameters[Prefix + "_EndSupportHeight"] = 0;
                                break;
                        }

                        // A beam has no hanger height. Auto-calculation is cleared and hidden, the
                        // height is hidden and set to 0, and the horizontal position stays
                        // editable.
                        autocalc.Value = false;
                        lableXpos.Enabled = true;
                        doubleBoxXpos.Enabled = true;

                        autocalc.Visible = false;
                        labelHeight.Visible = false;
                        doubleBoxHeight.Visible = false;
                        doubleBoxHeight.Value = 0;
                        break;
                    case "End Hanger":
                        switch (firstOrEnd)
                        {
                            case "First":
                                this.pictureBox_FirstSupport.Image = Resource.FirstEndHanger;
                                break;
                            case "End":
                                this.pictureBox_EndSupport.Image = Resource.EndEndHanger;
                                break;
                        }

                        // An end hanger shows the height and auto-calc fields and fixes the
                        // horizontal position at 0.
                        labelHeight.Visible = true;
                        doubleBoxHeight.Visible = true;
                        autocalc.Visible = true;

                        lableXpos.Enabled = false;
                        doubleBoxXpos.Enabled = false;
                        doubleBoxXpos.Value = 0;
                        break;
                    case "Side Hanger":
                        switch (firstOrEnd)
                        {
                            case "First":
                                this.pictureBox_FirstSupport.Image = Resource.FirstSideHanger;
                                break;
                            case "End":
                                this.pictureBox_EndSupport.Image = Resource.EndSideHanger;
                                break;
                        }

                        // A side hanger shows the same height fields but fixes the horizontal
                        // position at its landing's length. With a first landing 1.2 long, the
                        // position becomes 1.2.
                        labelHeight.Visible = true;
                        doubleBoxHeight.Visible = true;
                        autocalc.Visible = true;

                        lableXpos.Enabled = false;
                        doubleBoxXpos.Enabled = false;
                        doubleBoxXpos.Value = firstOrEnd == "First" ? this.doubleBox_FirstLandingLength.Value : this.doubleBox_EndLandingLength.Value;
                        break;
                    case "On Foundation":
                        break;
                }

                // Heights are recomputed only when the user picks a type. Calls made from OnRun
                // without focus leave the stored heights as they are.
                if (senderComboBox.Focused)
                {
                    if (firstOrEnd == "First")
                        this.checkBox_FirstAutoCalc_ValueChanged(sender, e);
                    if (firstOrEnd == "End")
                        this.checkBox_EndAutoCalc_ValueChanged(sender, e);
                }

            }



        }


        /// <summary>
        /// Turning the check on locks the height and sets it to storey height minus first landing
        /// elevation. Turning it off unlocks the height only while the check box is visible, which
        /// is the hanger case. When it is hidden, as for a beam, the height is reset to 0.
        /// </summary>
        internal void checkBox_FirstAutoCalc_ValueChanged(object sender, ValueChangedArgs e)
        {

            if (this.checkBox_FirstAutoCalc.Checked)
            {
                this.doubleBox_FirstSupportHeight.Enabled = false;
                this.label_Firsthanghei.Enabled = false;
                this.doubleBox_FirstSupportHeight.Value = this.storyHeight - this.doubleBox_FirstLandingElevation.Value;

            }
            else
            {
                if (this.checkBox_FirstAutoCalc.Visible)
                {
                    this.doubleBox_FirstSupportHeight.Enabled = true;
                    this.label_Firsthanghei.Enabled = true;
                }
                else this.doubleBox_FirstSupportHeight.Value = 0;
            }
        }


        /// <summary>
        /// The end-support version of the logic above. It uses the end landing elevation, so with a
        /// storey height of 3.0 and an end landing at 1.44 it gives 1.56.
        /// </summary>
        internal void checkBox_EndAutoCalc_ValueChanged(object sender, ValueChangedArgs e)
        {

            if (this.checkBox_EndAutoCalc.Checked)
            {
                this.doubleBox_EndSupportHeight.Enabled = false;
                this.label_Endhanghei.Enabled = false;
                this.doubleBox_EndSupportHeight.Value = this.storyHeight - this.doubleBox_EndLandingElevation.Value;
            }
            else
            {
                if (this.checkBox_EndAutoCalc.Visible)
                {
                    this.doubleBox_EndSupportHeight.Enabled = true;
                    this.label_Endhanghei.Enabled = true;
                }
                else this.doubleBox_EndSupportHeight.Value = 0;
            }
        }


        /// <summary>
        /// Wired to the first landing elevation box and called from the height handler. A second
        /// flight whose first landing is bound at 1.44, with a height of 1.44, gets an end
        /// elevation of 2.88.
        /// </summary>
        private void OnFirstLandingElevationChange(object sender, ValueChangedArgs e)
        {
            this.doubleBox_EndLandingElevation.Value = this.doubleBox_FirstLandingElevation.Value + this.doubleBox_Height.Value;

            // Support heights are recomputed only on a direct user edit of the first elevation,
            // height, rise or step count. Changes made while loading do not re-run auto-calc.
            if (this.doubleBox_FirstLandingElevation.Focused || this.doubleBox_Height.Focused
                || this.doubleBox_Rise.Focused || this.intBox_NumOfSteps.Focused)
            {
                this.checkBox_FirstAutoCalc_ValueChanged(sender, e);
                this.checkBox_EndAutoCalc_ValueChanged(sender, e);
            }
        }


        private void button_Span_Click(object sender, EventArgs e)
        {

            var p = AutoCAD.Editor.GetPoint("\nGetpoint:");

        }


        /// <summary>
        /// Keeps every flight page on the same tab. Selecting the index a page already shows raises
        /// no further SelectedIndexChanged in WinForms, so the loop ends after one pass.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.tabControl1.SelectedIndex;

            foreach (TreeViewUserControl flightControl in AllFlights)
                (flightControl as UCFlight).tabControl1.SelectTab(selectedIndex);
        }

        private void button_Going_Click(object sender, EventArgs e)
        {
            var editor = (this.FindForm() as StaircaseForm).Document.Editor;
            var p1 = editor.GetPoint("salam:");
        }
        #endregion


        #region "Windows Form Designer generated code"

        /// <summary>
        /// Dispose releases this only when it is non-null. InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Flight;
        private System.Windows.Forms.TabPage tabPage_Support;
        private GroupBox groupBox_Steps;
        private Label label8;
        private Label label5;
        private Button button_Span;
        private Button button_Height;
        private Button button_SpanHeight;
        private Label label6;
        private Button button_Going;
        private Button button_GoingRise;
        private Button button_Rise;
        private GroupBox groupBox_Landing;
        private Label label4;
        private Label label1;
        private GroupBox groupBox_Direction;
        internal IntBox intBox_NumOfSteps;
        internal DoubleBox doubleBox_Span;
        internal DoubleBox doubleBox_Height;
        internal DoubleBox doubleBox_Going;
        internal DoubleBox doubleBox_Rise;
        internal RadioButton radioButton_UseGoing;
        internal RadioButton radioButton_UseSpan;
        internal DoubleBox doubleBox_FirstLandingElevation;
        internal DoubleBox doubleBox_FirstLandingLength;
        internal DoubleBox doubleBox_RelativeAngle;
        internal DoubleBox doubleBox_AbsAngle;
        internal RadioButton radioButton_UseRelativeAngle;
        internal RadioButton radioButton_UseAbsAngle;
        internal CheckBox checkBox_SpcOnScr;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox_EndSupport;
        private ComboBox comboBox_EndSupportChoices;
        private System.Windows.Forms.PictureBox pictureBox_FirstSupport;
        private ComboBox comboBox_FirstSupportChoices;
        private Panel panel_firstsupp;
        private Label label1_FirstX;
        private DoubleBox doubleBox_FirstBeamH;
        private DoubleBox doubleBox_FirstBeamB;
        private Label label_FirstSize;
        private DoubleBox doubleBox_FirstSupportHeight;
        private Label label_Firsthanghei;
        private DoubleBox doubleBox_FirstSupportHorPosition;
        private Label label_FirstHorPos;
        private Panel panel_Endsupp;
        private Label label_EndX;
        private DoubleBox doubleBox_EndBeamH;
        private DoubleBox doubleBox_EndBeamB;
        private Label label_EndSize;
        private DoubleBox doubleBox_EndSupportHeight;
        private Label label_Endhanghei;
        private DoubleBox doubleBox_EndSupportHorPosition;
        private Label label_EndHorPos;
        private Panel panel_OnFoundation;
        private DoubleBox doubleBox_h;
        private Label label2;
        private DoubleBox doubleBox_d;
        private Label label3;
        internal DoubleBox doubleBox_EndLandingElevation;
        internal DoubleBox doubleBox_EndLandingLength;
        private Label label7;
        private Label label9;
        internal CheckBox checkBox_EndAutoCalc;
        internal CheckBox checkBox_FirstAutoCalc;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base class
        /// release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates and lays out both tabs and wires the handlers. Note that EndLandingLength shares
        /// the FirstLandingLength handler, SpcOnScr's ValueChanged goes to the Height handler, and
        /// the end landing elevation box is disabled with no handler of its own. The step count has
        /// a minimum of 1, and the span, height, going and rise boxes have a minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage_Flight = new System.Windows.Forms.TabPage();
            this.groupBox_Steps = new GroupBox();
            this.label8 = new Label();
            this.intBox_NumOfSteps = new NorreLia.UserInterface.IntBox();
            this.doubleBox_Span = new  NorreLia.UserInterface.DoubleBox();
            this.label5 = new Label();
            this.doubleBox_Height = new  NorreLia.UserInterface.DoubleBox();
            this.button_Span = new Button();
            this.doubleBox_Going = new  NorreLia.UserInterface.DoubleBox();
            this.button_Height = new Button();
            this.doubleBox_Rise = new  NorreLia.UserInterface.DoubleBox();
            this.button_SpanHeight = new Button();
            this.radioButton_UseGoing = new RadioButton();
            this.label6 = new Label();
            this.radioButton_UseSpan = new RadioButton();
            this.button_Going = new Button();
            this.button_GoingRise = new Button();
            this.button_Rise = new Button();
            this.groupBox_Landing = new GroupBox();
            this.doubleBox_EndLandingElevation = new  NorreLia.UserInterface.DoubleBox();
            this.doubleBox_EndLandingLength = new  NorreLia.UserInterface.DoubleBox();
            this.label7 = new Label();
            this.label9 = new Label();
            this.doubleBox_FirstLandingElevation = new NorreLia.UserInterface.DoubleBox();
            this.doubleBox_FirstLandingLength = new NorreLia.UserInterface.DoubleBox();
            this.label4 = new Label();
            this.label1 = new Label();
            this.groupBox_Direction = new GroupBox();
            this.doubleBox_RelativeAngle = new NorreLia.UserInterface.DoubleBox();
            this.doubleBox_AbsAngle = new NorreLia.UserInterface.DoubleBox();
            this.radioButton_UseRelativeAngle = new RadioButton();
            this.radioButton_UseAbsAngle = new RadioButton();
            this.checkBox_SpcOnScr = new NorreLia.UserInterface.CheckBox();
            this.tabPage_Support = new System.Windows.Forms.TabPage();
            this.groupBox2 = new GroupBox();
            this.panel_Endsupp = new Panel();
            this.checkBox_EndAutoCalc = new NorreLia.UserInterface.CheckBox();
            this.label_EndX = new Label();
            this.doubleBox_EndBeamH = new NorreLia.UserInterface.DoubleBox();
            this.doubleBox_EndBeamB = new NorreLia.UserInterface.DoubleBox();
            this.label_EndSize = new Label();
            this.doubleBox_EndSupportHeight = new NorreLia.UserInterface.DoubleBox();
            this.label_Endhanghei = new Label();
            this.doubleBox_EndSupportHorPosition = new NorreLia.UserInterface.DoubleBox();
            this.label_EndHorPos = new Label();
            this.pictureBox_EndSupport = new System.Windows.Forms.PictureBox();
            this.comboBox_EndSupportChoices = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.panel_firstsupp = new Panel();
            this.checkBox_FirstAutoCalc = new NorreLia.UserInterface.CheckBox();
            this.label1_FirstX = new Label();
            this.doubleBox_FirstBeamH = new NorreLia.UserInterface.DoubleBox();
            this.doubleBox_FirstBeamB = new NorreLia.UserInterface.DoubleBox();
            this.label_FirstSize = new Label();
            this.doubleBox_FirstSupportHeight = new NorreLia.UserInterface.DoubleBox();
            this.label_Firsthanghei = new Label();
            this.doubleBox_FirstSupportHorPosition = new NorreLia.UserInterface.DoubleBox();
            this.label_FirstHorPos = new Label();
            this.comboBox_FirstSupportChoices = new ComboBox();
            this.panel_OnFoundation = new Panel();
            this.doubleBox_h = new NorreLia.UserInterface.DoubleBox();
            this.label2 = new Label();
            this.doubleBox_d = new NorreLia.UserInterface.DoubleBox();
            this.label3 = new Label();
            this.pictureBox_FirstSupport = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage_Flight.SuspendLayout();
            this.groupBox_Steps.SuspendLayout();
            this.groupBox_Landing.SuspendLayout();
            this.groupBox_Direction.SuspendLayout();
            this.tabPage_Support.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel_Endsupp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_EndSupport)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel_firstsupp.SuspendLayout();
            this.panel_OnFoundation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirstSupport)).BeginInit();
            this.SuspendLayout();

            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_Flight);
            this.tabControl1.Controls.Add(this.tabPage_Support);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(428, 294);
            this.tabControl1.TabIndex = 46;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_Flight
            // 
            this.tabPage_Flight.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage_Flight.Controls.Add(this.groupBox_Steps);
            this.tabPage_Flight.Controls.Add(this.groupBox_Landing);
            this.tabPage_Flight.Controls.Add(this.groupBox_Direction);

            this.tabPage_Flight.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Flight.Name = "tabPage_Flight";
            this.tabPage_Flight.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Flight.Size = new System.Drawing.Size(420, 268);
            this.tabPage_Flight.TabIndex = 0;
            this.tabPage_Flight.Text = "Geometry";

            //
            // groupBox_Steps
            //
            this.groupBox_Steps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Steps.Controls.Add(this.label8);
            this.groupBox_Steps.Controls.Add(this.intBox_NumOfSteps);
            this.groupBox_Steps.Controls.Add(this.doubleBox_Span);
            this.groupBox_Steps.Controls.Add(this.label5);
            this.groupBox_Steps.Controls.Add(this.doubleBox_Height);
            this.groupBox_Steps.Controls.Add(this.button_Span);
            this.groupBox_Steps.Controls.Add(this.doubleBox_Going);
            this.groupBox_Steps.Controls.Add(this.button_Height);
            this.groupBox_Steps.Controls.Add(this.doubleBox_Rise);
            this.groupBox_Steps.Controls.Add(this.button_SpanHeight);
            this.groupBox_Steps.Controls.Add(this.radioButton_UseGoing);
            this.groupBox_Steps.Controls.Add(this.label6);
            this.groupBox_Steps.Controls.Add(this.radioButton_UseSpan);
            this.groupBox_Steps.Controls.Add(this.button_Going);
            this.groupBox_Steps.Controls.Add(this.button_GoingRise);
            this.groupBox_Steps.Controls.Add(this.button_Rise);
            this.groupBox_Steps.Location = new System.Drawing.Point(6, 6);
            this.groupBox_Steps.Name = "groupBox_Steps";
            this.groupBox_Steps.Size = new System.Drawing.Size(406, 120);
            this.groupBox_Steps.TabIndex = 3;
            this.groupBox_Steps.TabStop = false;
            this.groupBox_Steps.Text = "Steps";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 24);
            this.label8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 13);
            this.label8.Text = "N (Number of steps)";
            // 
            // intBox_NumOfSteps
            // 
            this.intBox_NumOfSteps.AllowNegative = false;
            this.intBox_NumOfSteps.Label = "Number of steps";
            this.intBox_NumOfSteps.Location = new System.Drawing.Point(124, 21);
            this.intBox_NumOfSteps.MaxLength = 100;
            this.intBox_NumOfSteps.Minimum = 1;
            this.intBox_NumOfSteps.Name = "intBox_NumOfSteps";
            this.intBox_NumOfSteps.Size = new System.Drawing.Size(69, 20);
            this.intBox_NumOfSteps.TabIndex = 0;
            this.intBox_NumOfSteps.ValueChanged += new ValueChangedEventHandler(this.intBox_NumOfSteps_ValueChanged);
            // 
            // doubleBox_Span
            // 
            this.doubleBox_Span.AllowNegative = false;
            this.doubleBox_Span.Label = "Span";
            this.doubleBox_Span.Location = new System.Drawing.Point(264, 62);
            this.doubleBox_Span.Minimum = 0;
            this.doubleBox_Span.Name = "doubleBox_Span";
            this.doubleBox_Span.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_Span.TabIndex = 2;
            this.doubleBox_Span.ValueChanged += new ValueChangedEventHandler(this.doubleBox_Span_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 91);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.Text = "Height";
            // 
            // doubleBox_Height
            // 
            this.doubleBox_Height.AllowNegative = false;
            this.doubleBox_Height.Label = "Height";
            this.doubleBox_Height.Location = new System.Drawing.Point(264, 88);
            this.doubleBox_Height.Minimum = 0;
            this.doubleBox_Height.Name = "doubleBox_Height";
            this.doubleBox_Height.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_Height.TabIndex = 3;
            this.doubleBox_Height.ValueChanged += new ValueChangedEventHandler(this.doubleBox_Height_ValueChanged);
            // 
            // button_Span
            // 
            this.button_Span.Location = new System.Drawing.Point(339, 61);
            this.button_Span.Name = "button_Span";
            this.button_Span.Size = new System.Drawing.Size(26, 20);
            this.button_Span.TabIndex = 4;
            this.button_Span.Text = "...";
            this.button_Span.UseVisualStyleBackColor = true;
            this.button_Span.Visible = false;
            this.button_Span.Click += new System.EventHandler(this.button_Span_Click);
            // 
            // doubleBox_Going
            // 
            this.doubleBox_Going.AllowNegative = false;
            this.doubleBox_Going.Label = "Going";
            this.doubleBox_Going.Location = new System.Drawing.Point(70, 64);
            this.doubleBox_Going.Minimum = 0;
            this.doubleBox_Going.Name = "doubleBox_Going";
            this.doubleBox_Going.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_Going.TabIndex = 8;
            this.doubleBox_Going.ValueChanged += new ValueChangedEventHandler(this.doubleBox_Going_ValueChanged);
            // 
            // button_Height
            // 
            this.button_Height.Location = new System.Drawing.Point(339, 87);
            this.button_Height.Name = "button_Height";
            this.button_Height.Size = new System.Drawing.Size(26, 20);
            this.button_Height.TabIndex = 5;
            this.button_Height.Text = "...";
            this.button_Height.UseVisualStyleBackColor = true;
            this.button_Height.Visible = false;
            // 
            // doubleBox_Rise
            // 
            this.doubleBox_Rise.AllowNegative = false;
            this.doubleBox_Rise.Label = "Rise";
            this.doubleBox_Rise.Location = new System.Drawing.Point(69, 90);
            this.doubleBox_Rise.Minimum = 0;
            this.doubleBox_Rise.Name = "doubleBox_Rise";
            this.doubleBox_Rise.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_Rise.TabIndex = 9;
            this.doubleBox_Rise.ValueChanged += new ValueChangedEventHandler(this.doubleBox_Rise_ValueChanged);
            // 
            // button_SpanHeight
            // 
            this.button_SpanHeight.Location = new System.Drawing.Point(365, 61);
            this.button_SpanHeight.Name = "button_SpanHeight";
            this.button_SpanHeight.Size = new System.Drawing.Size(26, 46);
            this.button_SpanHeight.TabIndex = 6;
            this.button_SpanHeight.Text = "...";
            this.button_SpanHeight.UseVisualStyleBackColor = true;
            this.button_SpanHeight.Visible = false;
            // 
            // radioButton_UseGoing
            // 
            this.radioButton_UseGoing.AllowNull = true;
            this.radioButton_UseGoing.AutoSize = true;
            this.radioButton_UseGoing.Location = new System.Drawing.Point(11, 65);
            this.radioButton_UseGoing.Name = "radioButton_UseGoing";
            this.radioButton_UseGoing.Size = new System.Drawing.Size(53, 17);
            this.radioButton_UseGoing.TabIndex = 7;
            this.radioButton_UseGoing.Text = "Going";
            this.radioButton_UseGoing.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 93);
            this.label6.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.Text = "Rise";
            // 
            // radioButton_UseSpan
            // 
            this.radioButton_UseSpan.AllowNull = true;
            this.radioButton_UseSpan.AutoSize = true;
            this.radioButton_UseSpan.Location = new System.Drawing.Point(206, 63);
            this.radioButton_UseSpan.Name = "radioButton_UseSpan";
            this.radioButton_UseSpan.Size = new System.Drawing.Size(50, 17);
            this.radioButton_UseSpan.TabIndex = 1;
            this.radioButton_UseSpan.Text = "Span";
            this.radioButton_UseSpan.UseVisualStyleBackColor = true;
            // 
            // button_Going
            // 
            this.button_Going.Location = new System.Drawing.Point(144, 63);
            this.button_Going.Name = "button_Going";
            this.button_Going.Size = new System.Drawing.Size(26, 20);
            this.button_Going.TabIndex = 10;
            this.button_Going.Text = "...";
            this.button_Going.UseVisualStyleBackColor = true;
            this.button_Going.Visible = false;
            this.button_Going.Click += new System.EventHandler(this.button_Going_Click);
            // 
            // button_GoingRise
            // 
            this.button_GoingRise.Location = new System.Drawing.Point(170, 63);
            this.button_GoingRise.Name = "button_GoingRise";
            this.button_GoingRise.Size = new System.Drawing.Size(26, 46);
            this.button_GoingRise.TabIndex = 12;
            this.button_GoingRise.Text = "...";
            this.button_GoingRise.UseVisualStyleBackColor = true;
            this.button_GoingRise.Visible = false;
            // 
            // button_Rise
            // 
            this.button_Rise.Location = new System.Drawing.Point(144, 89);
            this.button_Rise.Name = "button_Rise";
            this.button_Rise.Size = new System.Drawing.Size(26, 20);
            this.button_Rise.TabIndex = 11;
            this.button_Rise.Text = "...";
            this.button_Rise.UseVisualStyleBackColor = true;
            this.button_Rise.Visible = false;
            // 
            // groupBox_Landing
            // 
            this.groupBox_Landing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Landing.Controls.Add(this.doubleBox_EndLandingElevation);
            this.groupBox_Landing.Controls.Add(this.doubleBox_EndLandingLength);
            this.groupBox_Landing.Controls.Add(this.label7);
            this.groupBox_Landing.Controls.Add(this.label9);
            this.groupBox_Landing.Controls.Add(this.doubleBox_FirstLandingElevation);
            this.groupBox_Landing.Controls.Add(this.doubleBox_FirstLandingLength);
            this.groupBox_Landing.Controls.Add(this.label4);
            this.groupBox_Landing.Controls.Add(this.label1);
            this.groupBox_Landing.Location = new System.Drawing.Point(6, 132);
            this.groupBox_Landing.Name = "groupBox_Landing";
            this.groupBox_Landing.Size = new System.Drawing.Size(200, 130);
            this.groupBox_Landing.TabIndex = 5;
            this.groupBox_Landing.TabStop = false;
            this.groupBox_Landing.Text = "Landing";
            // 
            // doubleBox_EndLandingElevation
            // 
            this.doubleBox_EndLandingElevation.AllowZero = true;
            this.doubleBox_EndLandingElevation.Enabled = false;
            this.doubleBox_EndLandingElevation.Label = "Elevation";
            this.doubleBox_EndLandingElevation.Location = new System.Drawing.Point(116, 96);
            this.doubleBox_EndLandingElevation.Name = "doubleBox_EndLandingElevation";
            this.doubleBox_EndLandingElevation.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_EndLandingElevation.TabIndex = 7;
            // 
            // doubleBox_EndLandingLength
            // 
            this.doubleBox_EndLandingLength.AllowNegative = false;
            this.doubleBox_EndLandingLength.Label = "2nd landing length";
            this.doubleBox_EndLandingLength.Location = new System.Drawing.Point(116, 70);
            this.doubleBox_EndLandingLength.Minimum = 0;
            this.doubleBox_EndLandingLength.Name = "doubleBox_EndLandingLength";
            this.doubleBox_EndLandingLength.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_EndLandingLength.TabIndex = 6;
            this.doubleBox_EndLandingLength.ValueChanged += new ValueChangedEventHandler(this.doubleBox_FirstLandingLength_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(50, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.Text = "Elevation";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(97, 13);
            this.label9.Text = "2nd. landing length";
            // 
            // doubleBox_FirstLandingElevation
            // 
            this.doubleBox_FirstLandingElevation.AllowZero = true;
            this.doubleBox_FirstLandingElevation.Label = "Elevation";
            this.doubleBox_FirstLandingElevation.Location = new System.Drawing.Point(116, 43);
            this.doubleBox_FirstLandingElevation.Name = "doubleBox_FirstLandingElevation";
            this.doubleBox_FirstLandingElevation.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_FirstLandingElevation.TabIndex = 1;
            this.doubleBox_FirstLandingElevation.ValueChanged += new ValueChangedEventHandler(this.OnFirstLandingElevationChange);
            // 
            // doubleBox_FirstLandingLength
            // 
            this.doubleBox_FirstLandingLength.AllowNegative = false;
            this.doubleBox_FirstLandingLength.Label = "First landing length";
            this.doubleBox_FirstLandingLength.Location = new System.Drawing.Point(116, 17);
            this.doubleBox_FirstLandingLength.Minimum = 0;
            this.doubleBox_FirstLandingLength.Name = "doubleBox_FirstLandingLength";
            this.doubleBox_FirstLandingLength.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_FirstLandingLength.TabIndex = 0;
            this.doubleBox_FirstLandingLength.ValueChanged += new ValueChangedEventHandler(this.doubleBox_FirstLandingLength_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.Text = "Elevation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.Text = "First landing length";
            // 
            // groupBox_Direction
            // 
            this.groupBox_Direction.Controls.Add(this.doubleBox_RelativeAngle);
            this.groupBox_Direction.Controls.Add(this.doubleBox_AbsAngle);
            this.groupBox_Direction.Controls.Add(this.radioButton_UseRelativeAngle);
            this.groupBox_Direction.Controls.Add(this.radioButton_UseAbsAngle);
            this.groupBox_Direction.Controls.Add(this.checkBox_SpcOnScr);
            this.groupBox_Direction.Location = new System.Drawing.Point(212, 132);
            this.groupBox_Direction.Name = "groupBox_Direction";
            this.groupBox_Direction.Size = new System.Drawing.Size(200, 130);
            this.groupBox_Direction.TabIndex = 4;
            this.groupBox_Direction.TabStop = false;
            this.groupBox_Direction.Text = "Flight Direction";
            // 
            // doubleBox_RelativeAngle
            // 
            this.doubleBox_RelativeAngle.AllowZero = true;
            this.doubleBox_RelativeAngle.Label = "Relative angle";
            this.doubleBox_RelativeAngle.Location = new System.Drawing.Point(124, 69);
            this.doubleBox_RelativeAngle.Name = "doubleBox_RelativeAngle";
            this.doubleBox_RelativeAngle.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_RelativeAngle.TabIndex = 4;
            // 
            // doubleBox_AbsAngle
            // 
            this.doubleBox_AbsAngle.AllowZero = true;
            this.doubleBox_AbsAngle.Label = "Absolute angle";
            this.doubleBox_AbsAngle.Location = new System.Drawing.Point(124, 43);
            this.doubleBox_AbsAngle.Name = "doubleBox_AbsAngle";
            this.doubleBox_AbsAngle.Size = new System.Drawing.Size(69, 20);
            this.doubleBox_AbsAngle.TabIndex = 2;
            // 
            // radioButton_UseRelativeAngle
            // 
            this.radioButton_UseRelativeAngle.AllowNull = true;
            this.radioButton_UseRelativeAngle.AutoSize = true;
            this.radioButton_UseRelativeAngle.Location = new System.Drawing.Point(28, 70);
            this.radioButton_UseRelativeAngle.Name = "radioButton_UseRelativeAngle";
            this.radioButton_UseRelativeAngle.Size = new System.Drawing.Size(93, 17);
            this.radioButton_UseRelativeAngle.TabIndex = 3;
            this.radioButton_UseRelativeAngle.Text = "Relative angle";
            this.radioButton_UseRelativeAngle.UseVisualStyleBackColor = true;
            this.radioButton_UseRelativeAngle.CheckedChanged += new System.EventHandler(this.radioButton_UseRelativeAngle_CheckedChanged);
            // 
            // radioButton_UseAbsAngle
            // 
            this.radioButton_UseAbsAngle.AllowNull = true;
            this.radioButton_UseAbsAngle.AutoSize = true;
            this.radioButton_UseAbsAngle.Location = new System.Drawing.Point(29, 45);
            this.radioButton_UseAbsAngle.Name = "radioButton_UseAbsAngle";
            this.radioButton_UseAbsAngle.Size = new System.Drawing.Size(95, 17);
            this.radioButton_UseAbsAngle.TabIndex = 1;
            this.radioButton_UseAbsAngle.Text = "Absolute angle";
            this.radioButton_UseAbsAngle.UseVisualStyleBackColor = true;
            this.radioButton_UseAbsAngle.CheckedChanged += new System.EventHandler(this.radioButton_UseAbsAngle_CheckedChanged);
            // 
            // checkBox_SpcOnScr
            // 
            this.checkBox_SpcOnScr.AllowNull = true;
            this.checkBox_SpcOnScr.AutoSize = true;
            this.checkBox_SpcOnScr.Location = new System.Drawing.Point(11, 23);
            this.checkBox_SpcOnScr.Name = "checkBox_SpcOnScr";
            this.checkBox_SpcOnScr.Size = new System.Drawing.Size(111, 17);
            this.checkBox_SpcOnScr.TabIndex = 0;
            this.checkBox_SpcOnScr.Text = "Specify on screen";
            this.checkBox_SpcOnScr.UseVisualStyleBackColor = true;
            this.checkBox_SpcOnScr.ValueChanged += new ValueChangedEventHandler(this.doubleBox_Height_ValueChanged);
            this.checkBox_SpcOnScr.CheckedChanged += new System.EventHandler(this.checkBox_SpcOnScr_ValueChanged);
            // 
            // tabPage_Support
            // 
            this.tabPage_Support.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPage_Support.Controls.Add(this.groupBox2);
            this.tabPage_Support.Controls.Add(this.groupBox1);

            this.tabPage_Support.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage_Support.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Support.Name = "tabPage_Support";
            this.tabPage_Support.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Support.Size = new System.Drawing.Size(420, 268);
            this.tabPage_Support.TabIndex = 1;
            this.tabPage_Support.Text = "Support Conditions";


            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.panel_Endsupp);
            this.groupBox2.Controls.Add(this.pictureBox_EndSupport);
            this.groupBox2.Controls.Add(this.comboBox_EndSupportChoices);
            this.groupBox2.Location = new System.Drawing.Point(209, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 256);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2nd. Support";
            //
            // panel_Endsupp
            //
            this.panel_Endsupp.Controls.Add(this.checkBox_EndAutoCalc);
            this.panel_Endsupp.Controls.Add(this.label_EndX);
            this.panel_Endsupp.Controls.Add(this.doubleBox_EndBeamH);
            this.panel_Endsupp.Controls.Add(this.doubleBox_EndBeamB);
            this.panel_Endsupp.Controls.Add(this.label_EndSize);
            this.panel_Endsupp.Controls.Add(this.doubleBox_EndSupportHeight);
            this.panel_Endsupp.Controls.Add(this.label_Endhanghei);
            this.panel_Endsupp.Controls.Add(this.doubleBox_EndSupportHorPosition);
            this.panel_Endsupp.Controls.Add(this.label_EndHorPos);
            this.panel_Endsupp.Location = new System.Drawing.Point(6, 155);
            this.panel_Endsupp.Name = "panel_Endsupp";
            this.panel_Endsupp.Size = new System.Drawing.Size(192, 95);
            this.panel_Endsupp.TabIndex = 32;


            // 
            // checkBox_EndAutoCalc
            // 
            this.checkBox_EndAutoCalc.AllowNull = true;
            this.checkBox_EndAutoCalc.AutoSize = true;
            this.checkBox_EndAutoCalc.Location = new System.Drawing.Point(6, 53);
            this.checkBox_EndAutoCalc.Name = "checkBox_EndAutoCalc";
            this.checkBox_EndAutoCalc.Size = new System.Drawing.Size(134, 17);
            this.checkBox_EndAutoCalc.TabIndex = 44;
            this.checkBox_EndAutoCalc.Text = "Automatically calculate";
            this.checkBox_EndAutoCalc.UseVisualStyleBackColor = true;
            this.checkBox_EndAutoCalc.ValueChanged += new ValueChangedEventHandler(this.checkBox_EndAutoCalc_ValueChanged);
            //
            // label_EndX
            //
            this.label_EndX.AutoSize = true;
            this.label_EndX.Location = new System.Drawing.Point(130, 7);
            this.label_EndX.Name = "label_EndX";
            this.label_EndX.Size = new System.Drawing.Size(12, 13);
            this.label_EndX.Text = "x";
            //
            // doubleBox_EndBeamH
            //
            this.doubleBox_EndBeamH.AllowNegative = false;
            this.doubleBox_EndBeamH.Label = "H";
            this.doubleBox_EndBeamH.Location = new System.Drawing.Point(145, 5);
            this.doubleBox_EndBeamH.Minimum = 0D;
            this.doubleBox_EndBeamH.Name = "doubleBox_EndBeamH";
            this.doubleBox_EndBeamH.Size = new System.Drawing.Size(40, 20);
            this.doubleBox_EndBeamH.TabIndex = 39;
            // 
            // doubleBox_EndBeamB
            // 
            this.doubleBox_EndBeamB.AllowNegative = false;
            this.doubleBox_EndBeamB.Label = "B";
            this.doubleBox_EndBeamB.Location = new System.Drawing.Point(87, 4);
            this.doubleBox_EndBeamB.Minimum = 0D;
            this.doubleBox_EndBeamB.Name = "doubleBox_EndBeamB";
            this.doubleBox_EndBeamB.Size = new System.Drawing.Size(41, 20);
            this.doubleBox_EndBeamB.TabIndex = 38;
            //
            // label_EndSize
            //
            this.label_EndSize.AutoSize = true;
            this.label_EndSize.Location = new System.Drawing.Point(3, 6);
            this.label_EndSize.Name = "label_EndSize";
            this.label_EndSize.Size = new System.Drawing.Size(62, 13);
            this.label_EndSize.Text = "Size (B x H)";
            //
            // doubleBox_EndSupportHeight
            //
            this.doubleBox_EndSupportHeight.AllowNegative = false;
            this.doubleBox_EndSupportHeight.AllowZero = true;
            this.doubleBox_EndSupportHeight.Label = "Hnager height";
            this.doubleBox_EndSupportHeight.Location = new System.Drawing.Point(87, 71);
            this.doubleBox_EndSupportHeight.Minimum = 0D;
            this.doubleBox_EndSupportHeight.Name = "doubleBox_EndSupportHeight";
            this.doubleBox_EndSupportHeight.Size = new System.Drawing.Size(98, 20);
            this.doubleBox_EndSupportHeight.TabIndex = 36;
            // 
            // label_Endhanghei
            // 
            this.label_Endhanghei.AutoSize = true;
            this.label_Endhanghei.Location = new System.Drawing.Point(3, 74);
            this.label_Endhanghei.Name = "label_Endhanghei";
            this.label_Endhanghei.Size = new System.Drawing.Size(74, 13);
            this.label_Endhanghei.Text = "Hanger height";
            // 
            // doubleBox_EndSupportHorPosition
            // 
            this.doubleBox_EndSupportHorPosition.AllowNegative = false;
            this.doubleBox_EndSupportHorPosition.AllowZero = true;
            this.doubleBox_EndSupportHorPosition.Label = "Hor. position";
            this.doubleBox_EndSupportHorPosition.Location = new System.Drawing.Point(87, 28);
            this.doubleBox_EndSupportHorPosition.Minimum = 0D;
            this.doubleBox_EndSupportHorPosition.Name = "doubleBox_EndSupportHorPosition";
            this.doubleBox_EndSupportHorPosition.Size = new System.Drawing.Size(98, 20);
            this.doubleBox_EndSupportHorPosition.TabIndex = 37;
            // 
            // label_EndHorPos
            // 
            this.label_EndHorPos.AutoSize = true;
            this.label_EndHorPos.Location = new System.Drawing.Point(3, 30);
            this.label_EndHorPos.Name = "label_EndHorPos";
            this.label_EndHorPos.Size = new System.Drawing.Size(66, 13);
            this.label_EndHorPos.Text = "Hor. position";
            // 
            // pictureBox_EndSupport
            // 
            this.pictureBox_EndSupport.BackColor = System.Drawing.Color.Black;
            this.pictureBox_EndSupport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_EndSupport.Location = new System.Drawing.Point(12, 19);
            this.pictureBox_EndSupport.Name = "pictureBox_EndSupport";
            this.pictureBox_EndSupport.Size = new System.Drawing.Size(180, 103);
            this.pictureBox_EndSupport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_EndSupport.TabIndex = 27;
            this.pictureBox_EndSupport.TabStop = false;
            // 
            // comboBox_EndSupportChoices
            // 
            this.comboBox_EndSupportChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_EndSupportChoices.FormattingEnabled = true;
            this.comboBox_EndSupportChoices.Location = new System.Drawing.Point(11, 128);
            this.comboBox_EndSupportChoices.Name = "comboBox_EndSupportChoices";
            this.comboBox_EndSupportChoices.Size = new System.Drawing.Size(180, 21);
            this.comboBox_EndSupportChoices.TabIndex = 26;
            this.comboBox_EndSupportChoices.ValueChanged += new ValueChangedEventHandler(this.comboBox_SupportChoices_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel_firstsupp);
            this.groupBox1.Controls.Add(this.comboBox_FirstSupportChoices);
            this.groupBox1.Controls.Add(this.panel_OnFoundation);
            this.groupBox1.Controls.Add(this.pictureBox_FirstSupport);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(197, 256);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1st. Support";

            //
            // panel_firstsupp
            //
            this.panel_firstsupp.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel_firstsupp.Controls.Add(this.checkBox_FirstAutoCalc);
            this.panel_firstsupp.Controls.Add(this.label1_FirstX);
            this.panel_firstsupp.Controls.Add(this.doubleBox_FirstBeamH);
            this.panel_firstsupp.Controls.Add(this.doubleBox_FirstBeamB);
            this.panel_firstsupp.Controls.Add(this.label_FirstSize);
            this.panel_firstsupp.Controls.Add(this.doubleBox_FirstSupportHeight);
            this.panel_firstsupp.Controls.Add(this.label_Firsthanghei);
            this.panel_firstsupp.Controls.Add(this.doubleBox_FirstSupportHorPosition);
            this.panel_firstsupp.Controls.Add(this.label_FirstHorPos);
            this.panel_firstsupp.Location = new System.Drawing.Point(3, 155);
            this.panel_firstsupp.Name = "panel_firstsupp";
            this.panel_firstsupp.Size = new System.Drawing.Size(185, 95);
            this.panel_firstsupp.TabIndex = 31;
            // 
            // checkBox_FirstAutoCalc
            // 
            this.checkBox_FirstAutoCalc.AllowNull = true;
            this.checkBox_FirstAutoCalc.AutoSize = true;
            this.checkBox_FirstAutoCalc.Location = new System.Drawing.Point(6, 53);
            this.checkBox_FirstAutoCalc.Name = "checkBox_FirstAutoCalc";
            this.checkBox_FirstAutoCalc.Size = new System.Drawing.Size(134, 17);
            this.checkBox_FirstAutoCalc.TabIndex = 43;
            this.checkBox_FirstAutoCalc.Text = "Automatically calculate";
            this.checkBox_FirstAutoCalc.UseVisualStyleBackColor = true;
            this.checkBox_FirstAutoCalc.ValueChanged += new ValueChangedEventHandler(this.checkBox_FirstAutoCalc_ValueChanged);
            // 
            // label1_FirstX
            // 
            this.label1_FirstX.AutoSize = true;
            this.label1_FirstX.Location = new System.Drawing.Point(126, 6);
            this.label1_FirstX.Name = "label1_FirstX";
            this.label1_FirstX.Size = new System.Drawing.Size(12, 13);
            this.label1_FirstX.Text = "x";
            // 
            // doubleBox_FirstBeamH
            // 
            this.doubleBox_FirstBeamH.AllowNegative = false;
            this.doubleBox_FirstBeamH.Label = "H";
            this.doubleBox_FirstBeamH.Location = new System.Drawing.Point(141, 4);
            this.doubleBox_FirstBeamH.Minimum = 0D;
            this.doubleBox_FirstBeamH.Name = "doubleBox_FirstBeamH";
            this.doubleBox_FirstBeamH.Size = new System.Drawing.Size(40, 20);
            this.doubleBox_FirstBeamH.TabIndex = 39;
            // 
            // doubleBox_FirstBeamB
            // 
            this.doubleBox_FirstBeamB.AllowNegative = false;
            this.doubleBox_FirstBeamB.Label = "B";
            this.doubleBox_FirstBeamB.Location = new System.Drawing.Point(83, 3);
            this.doubleBox_FirstBeamB.Minimum = 0D;
            this.doubleBox_FirstBeamB.Name = "doubleBox_FirstBeamB";
            this.doubleBox_FirstBeamB.Size = new System.Drawing.Size(41, 20);
            this.doubleBox_FirstBeamB.TabIndex = 38;
            // 
            // label_FirstSize
            // 
            this.label_FirstSize.AutoSize = true;
            this.label_FirstSize.Location = new System.Drawing.Point(3, 6);
            this.label_FirstSize.Name = "label_FirstSize";
            this.label_FirstSize.Size = new System.Drawing.Size(62, 13);
            this.label_FirstSize.Text = "Size (B x H)";
            // 
            // doubleBox_FirstSupportHeight
            // 
            this.doubleBox_FirstSupportHeight.AllowNegative = false;
            this.doubleBox_FirstSupportHeight.AllowZero = true;
            this.doubleBox_FirstSupportHeight.Label = "Hanger height";
            this.doubleBox_FirstSupportHeight.Location = new System.Drawing.Point(83, 72);
            this.doubleBox_FirstSupportHeight.Minimum = 0D;
            this.doubleBox_FirstSupportHeight.Name = "doubleBox_FirstSupportHeight";
            this.doubleBox_FirstSupportHeight.Size = new System.Drawing.Size(98, 20);
            this.doubleBox_FirstSupportHeight.TabIndex = 36;
            // 
            // label_Firsthanghei
            // 
            this.label_Firsthanghei.AutoSize = true;
            this.label_Firsthanghei.Location = new System.Drawing.Point(3, 74);
            this.label_Firsthanghei.Name = "label_Firsthanghei";
            this.label_Firsthanghei.Size = new System.Drawing.Size(74, 13);
            this.label_Firsthanghei.Text = "Hanger height";
            // 
            // doubleBox_FirstSupportHorPosition
            // 
            this.doubleBox_FirstSupportHorPosition.AllowNegative = false;
            this.doubleBox_FirstSupportHorPosition.AllowZero = true;
            this.doubleBox_FirstSupportHorPosition.Label = "Hor. position";
            this.doubleBox_FirstSupportHorPosition.Location = new System.Drawing.Point(83, 27);
            this.doubleBox_FirstSupportHorPosition.Minimum = 0D;
            this.doubleBox_FirstSupportHorPosition.Name = "doubleBox_FirstSupportHorPosition";
            this.doubleBox_FirstSupportHorPosition.Size = new System.Drawing.Size(98, 20);
            this.doubleBox_FirstSupportHorPosition.TabIndex = 37;
            // 
            // label_FirstHorPos
            // 
            this.label_FirstHorPos.AutoSize = true;
            this.label_FirstHorPos.Location = new System.Drawing.Point(3, 30);
            this.label_FirstHorPos.Name = "label_FirstHorPos";
            this.label_FirstHorPos.Size = new System.Drawing.Size(66, 13);
            this.label_FirstHorPos.Text = "Hor. position";
            // 
            // comboBox_FirstSupportChoices
            // 
            this.comboBox_FirstSupportChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FirstSupportChoices.FormattingEnabled = true;
            this.comboBox_FirstSupportChoices.Location = new System.Drawing.Point(8, 128);
            this.comboBox_FirstSupportChoices.Name = "comboBox_FirstSupportChoices";
            this.comboBox_FirstSupportChoices.Size = new System.Drawing.Size(180, 21);
            this.comboBox_FirstSupportChoices.TabIndex = 26;
            this.comboBox_FirstSupportChoices.ValueChanged += new ValueChangedEventHandler(this.comboBox_SupportChoices_ValueChanged);
            // 
            // panel_OnFoundation
            // 
            this.panel_OnFoundation.Controls.Add(this.doubleBox_h);
            this.panel_OnFoundation.Controls.Add(this.label2);
            this.panel_OnFoundation.Controls.Add(this.doubleBox_d);
            this.panel_OnFoundation.Controls.Add(this.label3);
            this.panel_OnFoundation.Location = new System.Drawing.Point(3, 155);
            this.panel_OnFoundation.Name = "panel_OnFoundation";
            this.panel_OnFoundation.Size = new System.Drawing.Size(185, 79);
            this.panel_OnFoundation.TabIndex = 2;
            this.panel_OnFoundation.Visible = false;
            // 
            // doubleBox_h
            // 
            this.doubleBox_h.AllowNegative = false;
            this.doubleBox_h.Label = "h";
            this.doubleBox_h.Location = new System.Drawing.Point(83, 30);
            this.doubleBox_h.Minimum = 0D;
            this.doubleBox_h.Name = "doubleBox_h";
            this.doubleBox_h.Size = new System.Drawing.Size(98, 20);
            this.doubleBox_h.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.Text = "h";
            // 
            // doubleBox_d
            // 
            this.doubleBox_d.AllowNegative = false;
            this.doubleBox_d.AllowZero = true;
            this.doubleBox_d.Label = "d";
            this.doubleBox_d.Location = new System.Drawing.Point(83, 4);
            this.doubleBox_d.Minimum = 0D;
            this.doubleBox_d.Name = "doubleBox_d";
            this.doubleBox_d.Size = new System.Drawing.Size(98, 20);
            this.doubleBox_d.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.Text = "d";
            // 
            // pictureBox_FirstSupport
            // 
            this.pictureBox_FirstSupport.BackColor = System.Drawing.Color.Black;
            this.pictureBox_FirstSupport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_FirstSupport.Location = new System.Drawing.Point(8, 19);
            this.pictureBox_FirstSupport.Name = "pictureBox_FirstSupport";
            this.pictureBox_FirstSupport.Size = new System.Drawing.Size(180, 103);
            this.pictureBox_FirstSupport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_FirstSupport.TabIndex = 27;
            this.pictureBox_FirstSupport.TabStop = false;
            // 
            // AutoScaleDimensions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            //
            // UCFlight
            //
            this.Controls.Add(this.tabControl1);
            this.Name = "UCFlight";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Flight.ResumeLayout(false);
            this.groupBox_Steps.ResumeLayout(false);
            this.groupBox_Steps.PerformLayout();
            this.groupBox_Landing.ResumeLayout(false);
            this.groupBox_Landing.PerformLayout();
            this.groupBox_Direction.ResumeLayout(false);
            this.groupBox_Direction.PerformLayout();
            this.tabPage_Support.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel_Endsupp.ResumeLayout(false);
            this.panel_Endsupp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_EndSupport)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel_firstsupp.ResumeLayout(false);
            this.panel_firstsupp.PerformLayout();
            this.panel_OnFoundation.ResumeLayout(false);
            this.panel_OnFoundation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FirstSupport)).EndInit();
            this.ResumeLayout(false);
        }






        #endregion

    }


}
