/*
 * Builds and edits a staircase definition in a dialog whose tree view holds a General page, a
 * Design page and a Flights node with one child page per flight. OnReady calls AddNodesToTreeView,
 * which either rebuilds the pages from a stored flight count or, when adding, fills UCFlight's
 * static defaults for a preset chosen on the main form and adds the flights one at a time. Those
 * defaults are static and shared, so each preset block writes them and then calls AddFlight in a
 * fixed order. OnSave writes the flight count back into Parameters under "FlightsNumber", which
 * edit mode reads the next time, and OnChecked rejects a duplicate name when adding.
 */
using NorreLia.Physics;
using NorreLia.UserInterface.Staircase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace NorreLia.UserInterface.Staircase
{
    public partial class StaircaseForm : TreeViewApplicationForm
    {
        /// <summary>
        /// Owning main form. It is read for the first-story check box, the preset combo and the
        /// staircase list used by the duplicate-name check.
        /// </summary>
        internal StaircaseMainForm mainForm;
        /// <summary>
        /// True when editing an existing staircase. Pages are then rebuilt from saved parameters
        /// and the duplicate-name check is skipped.
        /// </summary>
        private bool Modify;
        public StaircaseForm(StaircaseMainForm mform, string staircaseName, bool modify)
        {
            InitializeComponent();
            // A non-empty name gives the key "Staircase" plus the name, e.g. "A1" gives
            // "StaircaseA1", the same rule OnSave applies. An empty name leaves the key empty.
            if (staircaseName != "") DictionaryKey = "Staircase" + staircaseName; else DictionaryKey = staircaseName;
            Modify = modify;
            textBox_StaircaseName.Value = staircaseName;
            mainForm = mform;
            // UCBase.UnManager is static, so every page created after this point is handed this
            // form's unit manager, whose default unit is set just before.
            unitManager.Default = NorreLia.Physics.Unit.Kgf_m;
            UCBase.UnManager = unitManager;
            treeView_Properties.SetPagesTabIndex(10);
            TreeView = treeView_Properties;
        }
        /// <summary>
        /// Runs the base setup first, then adds the pages, then expands every node so that each
        /// flight is visible.
        /// </summary>
        public override void OnReady()
        {
            // Populate tree view with default pages.
            base.OnReady();
            AddNodesToTreeView();
            treeView_Properties.ExpandAll();
        }
        private void AddNodesToTreeView()
        {
            // Runs before any page is created, in every branch including edit mode.
            UCFlight.ResetToDefault();
            if (Modify)
            {
                // Add General
                this.AddGeneral();

                //Add design
                this.AddDesign();

                // Add Flights
                int flightsNumber = this.Parameters.Get<int>("FlightsNumber");
                // FlightsNumber is the child count that OnSave stored. Each AddFlight call appends
                // the next FlightN page, so n calls recreate Flight1 to Flightn.
                for (int i = 0; i < flightsNumber; i++)
                    this.AddFlight();
            }
            else
            {
                // The preset layouts are built only when the key equals "StaircaseForm". Any other
                // key in add mode is rebuilt from the stored FlightsNumber, just as in edit mode.
                if (this.DictionaryKey == "StaircaseForm")
                {

                    int nums;
                    double H;
                    // A first story gets H = 2.7 over 15 risers (0.18 each), any other story gets
                    // H = 3.2 over 18 risers (about 0.178 each). Every preset below splits nums
                    // among its flights so that the step counts add up to nums.
                    if (mainForm.checkBox_ForFirstStory.Checked)
                    {
                        H = 2.7;
                        nums = 15;
                    }
                    else
                    {
                        H = 3.2;
                        nums = 18;
                    }

                    // The Straight preset reads this value back to compute its rise.
                    UCGeneral.StoryHeightDefault = H;
                    // Add General
                    this.AddGeneral();

                    //Add design
                    this.AddDesign();


                    // The combo value is compared with the string StaircaseType gives for each
                    // preset. Custom, or a value matching no preset, gets General and Design pages
                    // but no flights.
                    string s = mainForm.combo_addNewStaircase.Value as string;
                    if (s == StaircaseType.StaircaseEnumtoValue(EnumAddNewStaircase.Straight))
                    {
                        UCFlight.NumOfStepsDefault = nums;
                        // StoryHeightDefault equals H here, so the rise is H / nums, e.g. 3.2 / 18
                        // ≈ 0.178, and HeightDefault works back out to H.
                        UCFlight.RiseDefault = UCGeneral.StoryHeightDefault / UCFlight.NumOfStepsDefault;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        // The end landing elevation is the first landing elevation plus the flight
                        // height. Multi-flight presets carry this value over as the next flight's
                        // first landing.
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 0;
                        UCFlight.RelativeAngleDefault = 0;
                        if (mainForm.checkBox_ForFirstStory.Checked)
                        {
                            // A first story starts on SupportType[3], any other story on
                            // SupportType[0]. Every preset opens its first flight with this same
                            // choice.
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[3];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        else
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[0];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        // A single flight ends on SupportType[0] at height 0, as does the last
                        // flight of every preset.
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[0];
                        UCFlight.EndSupportHeightDefault = 0;

                        AddFlight();
                    }
                    else if (s == StaircaseType.StaircaseEnumtoValue(EnumAddNewStaircase.L))
                    {
                        // Risers split 6 + 9 = 15 on a first story or 9 + 9 = 18 otherwise. The
                        // rise is H / nums, so both flights share one riser height.
                        if (mainForm.checkBox_ForFirstStory.Checked)
                            UCFlight.NumOfStepsDefault = 6;
                        else
                            UCFlight.NumOfStepsDefault = 9;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 0;
                        UCFlight.RelativeAngleDefault = 0;
                        if (mainForm.checkBox_ForFirstStory.Checked)
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[3];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        else
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[0];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        // An intermediate landing end uses SupportType[1] with auto-calc on. Its
                        // height is H minus the end elevation, e.g. 9 risers of 3.2 / 18 rise 1.6,
                        // so from a first landing at 0 the support height is 3.2 - 1.6 = 1.6.
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[1];
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.EndSupportHeightDefault = H - UCFlight.EndLandingElevationDefault;
                        AddFlight();

                        // The UCFlight defaults are static, so anything not reassigned from here
                        // on, such as EndAutoCalcDefault, keeps the value set for the previous
                        // flight.
                        UCFlight.NumOfStepsDefault = 9;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        // This flight starts where the previous one ended. The copy must come
                        // before the next line, which overwrites EndLandingElevationDefault.
                        UCFlight.FirstLandingElevationDefault = UCFlight.EndLandingElevationDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        // Turns the second flight by 90 degrees. Absolute and relative angles are
                        // equal because the first flight is at 0.
                        UCFlight.AbsAngleDefault = 90;
                        UCFlight.RelativeAngleDefault = 90;
                        // The first support of the turned flight uses SupportType[2], placed at
                        // the first landing length. Its height is H minus its start elevation.
                        UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[2];
                        UCFlight.FirstSupportHorPositionDefault = UCFlight.FirstLandingLengthDefault;
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[0];
                        UCFlight.EndSupportHeightDefault = 0;
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.FirstAutoCalcDefault = true;
                        UCFlight.FirstSupportHeightDefault = H - UCFlight.FirstLandingElevationDefault;
                        AddFlight();
                    }
                    else if (s == StaircaseType.StaircaseEnumtoValue(EnumAddNewStaircase.U))
                    {
                        // Same riser split as the L preset, 6 + 9 or 9 + 9, with the second flight
                        // turned 180 degrees.
                        if (mainForm.checkBox_ForFirstStory.Checked)
                            UCFlight.NumOfStepsDefault = 6;
                        else
                            UCFlight.NumOfStepsDefault = 9;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 0;
                        UCFlight.RelativeAngleDefault = 0;
                        if (mainForm.checkBox_ForFirstStory.Checked)
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[3];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        else
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[0];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[1];
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.FirstAutoCalcDefault = true;
                        UCFlight.EndSupportHeightDefault = H - UCFlight.EndLandingElevationDefault;
                        AddFlight();

                        UCFlight.NumOfStepsDefault = 9;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        UCFlight.FirstLandingElevationDefault = UCFlight.EndLandingElevationDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 180;
                        UCFlight.RelativeAngleDefault = 180;
                        // Unlike the L preset, the second flight's first support is SupportType[1]
                        // at horizontal position 0.
                        UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[1];
                        UCFlight.FirstSupportHorPositionDefault = 0;
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[0];
                        UCFlight.EndSupportHeightDefault = 0;
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.FirstAutoCalcDefault = true;
                        UCFlight.FirstSupportHeightDefault = H - UCFlight.FirstLandingElevationDefault;
                        AddFlight();
                    }
                    else if (s == StaircaseType.StaircaseEnumtoValue(EnumAddNewStaircase.ThreeFlight))
                    {
                        // Risers split 3 + 6 + 6 = 15 on a first story or 6 + 6 + 6 = 18
                        // otherwise. The absolute angles run 0, 90, 180, with a relative turn of
                        // 90 at each landing.
                        if (mainForm.checkBox_ForFirstStory.Checked)
                            UCFlight.NumOfStepsDefault = 3;
                        else
                            UCFlight.NumOfStepsDefault = 6;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        // Only this preset sets the first landing elevation to 0 explicitly.
                        // RelativeAngleDefault is not assigned for the first flight, so it keeps
                        // the current shared value.
                        UCFlight.FirstLandingElevationDefault = 0;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 0;
                        if (mainForm.checkBox_ForFirstStory.Checked)
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[3];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        else
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[0];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[1];
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.EndSupportHeightDefault = H - UCFlight.EndLandingElevationDefault;
                        AddFlight();

                        // The middle flight has an auto-calculated support at both ends. Each
                        // support height is H minus that end's elevation.
                        UCFlight.NumOfStepsDefault = 6;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        UCFlight.FirstLandingElevationDefault = UCFlight.EndLandingElevationDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 90;
                        UCFlight.RelativeAngleDefault = 90;
                        UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[2];
                        UCFlight.FirstSupportHorPositionDefault = UCFlight.FirstLandingLengthDefault;
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[1];
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.FirstAutoCalcDefault = true;
                        UCFlight.EndSupportHeightDefault = H - UCFlight.EndLandingElevationDefault;
                        UCFlight.FirstSupportHeightDefault = H - UCFlight.FirstLandingElevationDefault;
                        AddFlight();

                        UCFlight.NumOfStepsDefault = 6;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        UCFlight.FirstLandingElevationDefault = UCFlight.EndLandingElevationDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 180;
                        UCFlight.RelativeAngleDefault = 90;
                        UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[2];
                        UCFlight.FirstSupportHorPositionDefault = UCFlight.FirstLandingLengthDefault;
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[0];
                        UCFlight.EndSupportHeightDefault = 0;
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.FirstAutoCalcDefault = true;
                        UCFlight.FirstSupportHeightDefault = H - UCFlight.FirstLandingElevationDefault;
                        AddFlight();
                    }
                    else if (s == StaircaseType.StaircaseEnumtoValue(EnumAddNewStaircase.FourFlight))
                    {
                        // Risers split 2 + 4 + 5 + 4 = 15 on a first story or 5 + 4 + 5 + 4 = 18
                        // otherwise. The absolute angles step 0, 90, 180, 270, with a relative
                        // turn of 90 each time.
                        if (mainForm.checkBox_ForFirstStory.Checked)
                            UCFlight.NumOfStepsDefault = 2;
                        else
                            UCFlight.NumOfStepsDefault = 5;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        // The first landing elevation is not reset here, so the first flight
                        // starts from the current shared default.
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 0;
                        if (mainForm.checkBox_ForFirstStory.Checked)
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[3];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        else
                        {
                            UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[0];
                            UCFlight.FirstSupportHeightDefault = 0;
                        }
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[1];
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.EndSupportHeightDefault = H - UCFlight.EndLandingElevationDefault;
                        AddFlight();

                        UCFlight.NumOfStepsDefault = 4;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        UCFlight.FirstLandingElevationDefault = UCFlight.EndLandingElevationDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 90;
                        UCFlight.RelativeAngleDefault = 90;
                        UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[2];
                        UCFlight.FirstSupportHorPositionDefault = UCFlight.FirstLandingLengthDefault;
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[1];
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.FirstAutoCalcDefault = true;
                        UCFlight.EndSupportHeightDefault = H - UCFlight.EndLandingElevationDefault;
                        UCFlight.FirstSupportHeightDefault = H - UCFlight.FirstLandingElevationDefault;
                        AddFlight();

                        // Each inner flight copies the previous end elevation, then adds its own
                        // NumOfStepsDefault × rise, e.g. the third flight of a first story adds 5
                        // × 0.18 = 0.9.
                        UCFlight.NumOfStepsDefault = 5;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        UCFlight.FirstLandingElevationDefault = UCFlight.EndLandingElevationDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 180;
                        UCFlight.RelativeAngleDefault = 90;
                        UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[2];
                        UCFlight.FirstSupportHorPositionDefault = UCFlight.FirstLandingLengthDefault;
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[1];
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.FirstAutoCalcDefault = true;
                        UCFlight.EndSupportHeightDefault = H - UCFlight.EndLandingElevationDefault;
                        UCFlight.FirstSupportHeightDefault = H - UCFlight.FirstLandingElevationDefault;
                        AddFlight();

                        UCFlight.NumOfStepsDefault = 4;
                        UCFlight.RiseDefault = H / nums;
                        UCFlight.SpanDefault = UCFlight.NumOfStepsDefault * UCFlight.GoingDefault;
                        UCFlight.HeightDefault = UCFlight.NumOfStepsDefault * UCFlight.RiseDefault;
                        UCFlight.FirstLandingElevationDefault = UCFlight.EndLandingElevationDefault;
                        UCFlight.EndLandingElevationDefault = UCFlight.FirstLandingElevationDefault + UCFlight.HeightDefault;
                        UCFlight.AbsAngleDefault = 270;
                        UCFlight.RelativeAngleDefault = 90;
                        UCFlight.FirstSupportChoicesDefault = UCFlight.SupportType[2];
                        UCFlight.FirstSupportHorPositionDefault = UCFlight.FirstLandingLengthDefault;
                        UCFlight.EndSupportChoicesDefault = UCFlight.SupportType[0];
                        UCFlight.EndSupportHeightDefault = 0;
                        UCFlight.EndAutoCalcDefault = true;
                        UCFlight.FirstAutoCalcDefault = true;
                        UCFlight.FirstSupportHeightDefault = H - UCFlight.FirstLandingElevationDefault;
                        AddFlight();
                    }
                    else if (s == StaircaseType.StaircaseEnumtoValue(EnumAddNewStaircase.Custom))
                    {
                    }
                }
                else
                {
                    // Add General
                    this.AddGeneral();
                    //Add design
                    this.AddDesign();
                    // Add Flights
                    int flightsNumber = this.Parameters.Get<int>("FlightsNumber");
                    // Same rebuild as in edit mode: General, Design, then one flight per stored
                    // count.
                    for (int i = 0; i < flightsNumber; i++)
                        this.AddFlight();
                }
            }
        }

        /// <summary>
        /// The key is recomputed from the current name, so a renamed staircase is saved under its
        /// new key. The Flights child count, or 0 with no Flights node, is written into Parameters
        /// before base.OnSave runs.
        /// </summary>
        public override void OnSave()
        {
            DictionaryKey = "Staircase" + this.textBox_StaircaseName.Value;
            TreeNode genNode = treeView_Properties.Nodes["Flights"];
            this.Parameters["FlightsNumber"] = genNode == null ? 0 : genNode.GetNodeCount(false);
            base.OnSave();
        }
        public override bool OnChecked()
        {
            // Do not allow to add a staircase with a name that already exists.
            if (!Modify)
            {
                // Runs only when adding. The name is upper-cased, matching the text box's forced
                // upper case, and looked up in the main form's list. A match shows a message,
                // returns focus to the box and returns false without running the base check.
                if (mainForm.listBox_staircaseList.Items.Contains(textBox_StaircaseName.Text.ToUpper()))
                {
                    System.Windows.Forms.MessageBox.Show("Staircase name " + textBox_StaircaseName.Text.ToUpper() + " alreday exist.", "VALDANEX Message");
                    textBox_StaircaseName.Focus();
                    return false;
                }
            }
            return base.OnChecked();
        }
        /// <summary>
        /// Adds the node, runs InitializePages on this form, then calls OnStart on the page.
        /// AddGeneral and AddFlight follow the same sequence.
        /// </summary>
        private void AddDesign()
        {
            UCDesign p = new UCDesign { Prefix = "Design" };
            // The Design page gets the Rebarscat value held statically on StaircaseMainForm.
            p.Rebarscat = StaircaseMainForm.Rebarscat;
            TreeNode node = new TreeNode { Name = "design", Text = "Design", Page = p };
            this.treeView_Properties.Nodes.Add(node);
            (this.FindForm() as StaircaseForm).InitializePages();
            p.OnStart();
        }

        private void AddGeneral()
        {
            UCGeneral p = new UCGeneral { Prefix = "General" };
            TreeNode node = new TreeNode { Name = "general", Text = "General", Page = p };
            this.treeView_Properties.Nodes.Add(node);
            (this.FindForm() as StaircaseForm).InitializePages();
            p.OnStart();
        }
        /// <summary>
        /// The first call creates a Flights parent and a Flight 1 child that both hold the same
        /// UCFlight page. Later calls name the page after the current child count plus one. It
        /// returns the new page so the add button can run it.
        /// </summary>
        private UCFlight AddFlight()
        {
            TreeNode flightsNode = this.treeView_Properties.Nodes["Flights"];
            UCFlight flightPage = null;
            if (flightsNode == null)
            {
                flightPage = new UCFlight { Prefix = "Flight1", Name = "Flight1" };
                TreeNode flightsNode_ = new TreeNode { Name = "flights", Text = "Flights", Page = flightPage };
                flightsNode_.Nodes.Add(new TreeNode { Name = "flight1", Text = "Flight 1", Page = flightPage });
                this.treeView_Properties.Nodes.Add(flightsNode_);
            }
            else
            {
                // With 2 flight children, the new node is named "Flight3" and shown as "Flight 3",
                // and its page uses the same name as its Prefix.
                string text = "Flight " + (flightsNode.GetNodeCount(false) + 1).ToString();
                string name = "Flight" + (flightsNode.GetNodeCount(false) + 1).ToString();
                flightPage = new UCFlight { Prefix = name, Name = name };
                flightsNode.Nodes.Add(new TreeNode { Name = name, Text = text, Page = flightPage });
            }
            (this.FindForm() as StaircaseForm).InitializePages();
            flightPage.OnStart();
            treeView_Properties.ExpandAll();
            return flightPage;
        }

        /// <summary>
        /// The + button adds a flight after the form is shown and then calls OnRun on it, which the
        /// preset and reload paths do not do.
        /// </summary>
        private void addFlight_Click_2(object sender, EventArgs e)
        {
            UCFlight Page = this.AddFlight();
            Page.OnRun();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            TreeNode flightsNode = this.treeView_Properties.Nodes["Flights"];
            // Removes the last flight child when the count minus one is not zero. With 3 flights,
            // Flight 3 is removed; with exactly 1, nothing happens.
            if (flightsNode != null && flightsNode.GetNodeCount(false) - 1 != 0)
            {
                flightsNode.Nodes[flightsNode.GetNodeCount(false) - 1].Remove();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Opens the staircase help topic.
            QuarelixHelp.Show("Staircase.htm");
        }
    }
}
