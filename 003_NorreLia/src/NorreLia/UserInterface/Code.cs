/*
 * Builds the startup wizard: pages where the user picks a source program for each structure type
 * and a unit, a static registry that creates every wizard page once, and the button and group-box
 * controls placed on wizard pages. StartupPages' static constructor creates all pages in a fixed
 * list, and Startup copies that list into Wizard.Pages. Each page names its successor through
 * Next, which asks StartupPages.Get for the target page's Name. Buttons reach their owning Wizard
 * through FindForm and call its navigation methods. ButtonNext first requires
 * UserInterfaceExtention.Check on the current page to return true.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using NorreLia.Physics;

namespace NorreLia.UserInterface {
    #region StartupPages
    internal class SelectSoftware : WizardPage {
        private Label lblType;
        private Label lblSoftware;
        private ComboBox cmb_Foundation;
        private ComboBox cmb_FloorSlab;
        private ComboBox cmb_ShearWall;
        private ComboBox cmb_Frame;
        private CheckBox chk_HaveFoundation;
        private CheckBox chk_HaveFloorSlab;
        private CheckBox chk_HaveShearWall;
        private CheckBox chk_HaveFrame;
        private GroupBoxWizard grb;
        public SelectSoftware() {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the combo choices and wires the checkboxes each time the page starts, after
        /// base.OnStart. Frame and Shear Wall offer two programs, while Floor Slab and Foundation
        /// also offer SAFE.
        /// </summary>
        public override void OnStart() {
            base.OnStart();
            UserInterfaceExtention.Add(cmb_Frame.Values, new object[] { "SAP", "ETABS" });
            UserInterfaceExtention.Add(cmb_ShearWall.Values, new object[] { "SAP", "ETABS" });
            UserInterfaceExtention.Add(cmb_FloorSlab.Values, new object[] { "SAP", "ETABS", "SAFE" });
            UserInterfaceExtention.Add(cmb_Foundation.Values, new object[] { "SAP", "ETABS", "SAFE" });

            // Each combo's Enabled is bound to its checkbox's Checked, so a structure type's
            // program can be chosen only while that type is ticked.
            Binder.Bind(cmb_Frame, "Enabled", chk_HaveFrame, "Checked");
            Binder.Bind(cmb_ShearWall, "Enabled", chk_HaveShearWall, "Checked");
            Binder.Bind(cmb_FloorSlab, "Enabled", chk_HaveFloorSlab, "Checked");
            Binder.Bind(cmb_Foundation, "Enabled", chk_HaveFoundation, "Checked");

            // All four checkboxes report to UpdateSoftwareAllowNull, so toggling any of them recomputes
            // every combo's AllowNull rule together.
            IControl[] structureTypeChecks = { chk_HaveFrame, chk_HaveShearWall, chk_HaveFloorSlab, chk_HaveFoundation };
            var b = Binder.Bind(new ValueChangedEventHandler(UpdateSoftwareAllowNull), structureTypeChecks);
        }
        /// <summary>
        /// Rejects the page when no structure type is ticked. It warns, returns false and skips
        /// base.OnChecked. With at least one ticked, the base check decides.
        /// </summary>
        public override bool OnChecked() {
            if (!chk_HaveFrame.Value && !chk_HaveShearWall.Value && !chk_HaveFloorSlab.Value && !chk_HaveFoundation.Value) {
                MessageBox.Warning("You should select at leatest one software");
                return false;
            }
            return base.OnChecked();
        }
        /// <summary>
        /// Resolves the SelectCode page's Name through the registry. That page must be registered,
        /// or the lookup throws.
        /// </summary>
        public override string Next => StartupPages.Get<SelectCode>();

        private void InitializeComponent() {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.chk_HaveFoundation = new CheckBox();
            this.chk_HaveFloorSlab = new CheckBox();
            this.chk_HaveShearWall = new CheckBox();
            this.chk_HaveFrame = new CheckBox();
            this.cmb_Foundation = new NorreLia.UserInterface.ComboBox();
            this.cmb_FloorSlab = new NorreLia.UserInterface.ComboBox();
            this.cmb_ShearWall = new NorreLia.UserInterface.ComboBox();
            this.cmb_Frame = new NorreLia.UserInterface.ComboBox();
            this.lblSoftware = new Label();
            this.lblType = new Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.chk_HaveFoundation);
            this.grb.Controls.Add(this.chk_HaveFloorSlab);
            this.grb.Controls.Add(this.chk_HaveShearWall);
            this.grb.Controls.Add(this.chk_HaveFrame);
            this.grb.Controls.Add(this.cmb_Foundation);
            this.grb.Controls.Add(this.cmb_FloorSlab);
            this.grb.Controls.Add(this.cmb_ShearWall);
            this.grb.Controls.Add(this.cmb_Frame);
            this.grb.Controls.Add(this.lblSoftware);
            this.grb.Controls.Add(this.lblType);
            this.grb.Text = "Select source software types";
            // 
            // chk_HaveFoundation
            // 
            this.chk_HaveFoundation.AllowNull = true;
            this.chk_HaveFoundation.AutoSize = true;
            this.chk_HaveFoundation.Location = new System.Drawing.Point(9, 154);
            this.chk_HaveFoundation.Name = "chk_HaveFoundation";
            this.chk_HaveFoundation.Size = new System.Drawing.Size(80, 17);
            this.chk_HaveFoundation.TabIndex = 6;
            this.chk_HaveFoundation.Text = "Foundation";
            this.chk_HaveFoundation.UseVisualStyleBackColor = true;
            // 
            // chk_HaveFloorSlab
            // 
            this.chk_HaveFloorSlab.AllowNull = true;
            this.chk_HaveFloorSlab.AutoSize = true;
            this.chk_HaveFloorSlab.Location = new System.Drawing.Point(9, 127);
            this.chk_HaveFloorSlab.Name = "chk_HaveFloorSlab";
            this.chk_HaveFloorSlab.Size = new System.Drawing.Size(73, 17);
            this.chk_HaveFloorSlab.TabIndex = 4;
            this.chk_HaveFloorSlab.Text = "Floor Slab";
            this.chk_HaveFloorSlab.UseVisualStyleBackColor = true;
            // 
            // chk_HaveShearWall
            // 
            this.chk_HaveShearWall.AllowNull = true;
            this.chk_HaveShearWall.AutoSize = true;
            this.chk_HaveShearWall.Location = new System.Drawing.Point(9, 100);
            this.chk_HaveShearWall.Name = "chk_HaveShearWall";
            this.chk_HaveShearWall.Size = new System.Drawing.Size(77, 17);
            this.chk_HaveShearWall.TabIndex = 2;
            this.chk_HaveShearWall.Text = "Shear Wall";
            this.chk_HaveShearWall.UseVisualStyleBackColor = true;
            // 
            // chk_HaveFrame
            // 
            this.chk_HaveFrame.AllowNull = true;
            this.chk_HaveFrame.AutoSize = true;
            this.chk_HaveFrame.Location = new System.Drawing.Point(9, 73);
            this.chk_HaveFrame.Name = "chk_HaveFrame";
            this.chk_HaveFrame.Size = new System.Drawing.Size(56, 17);
            this.chk_HaveFrame.TabIndex = 0;
            this.chk_HaveFrame.Text = "Frame";
            this.chk_HaveFrame.UseVisualStyleBackColor = true;
            // 
            // cmb_Foundation
            // 
            this.cmb_Foundation.AllowNull = true;
            this.cmb_Foundation.FormattingEnabled = true;
            this.cmb_Foundation.Label = "Foundation software";
            this.cmb_Foundation.Location = new System.Drawing.Point(95, 152);
            this.cmb_Foundation.Name = "cmb_Foundation";
            this.cmb_Foundation.Size = new System.Drawing.Size(121, 21);
            this.cmb_Foundation.TabIndex = 7;
            // 
            // cmb_FloorSlab
            // 
            this.cmb_FloorSlab.AllowNull = true;
            this.cmb_FloorSlab.FormattingEnabled = true;
            this.cmb_FloorSlab.Label = "Floor Slab software";
            this.cmb_FloorSlab.Location = new System.Drawing.Point(95, 125);
            this.cmb_FloorSlab.Name = "cmb_FloorSlab";
            this.cmb_FloorSlab.Size = new System.Drawing.Size(121, 21);
            this.cmb_FloorSlab.TabIndex = 5;
            // 
            // cmb_ShearWall
            // 
            this.cmb_ShearWall.AllowNull = true;
            this.cmb_ShearWall.FormattingEnabled = true;
            this.cmb_ShearWall.Label = "Shear Wall software";
            this.cmb_ShearWall.Location = new System.Drawing.Point(95, 98);
            this.cmb_ShearWall.Name = "cmb_ShearWall";
            this.cmb_ShearWall.Size = new System.Drawing.Size(121, 21);
            this.cmb_ShearWall.TabIndex = 3;
            // 
            // cmb_Frame
            // 
            this.cmb_Frame.AllowNull = true;
            this.cmb_Frame.FormattingEnabled = true;
            this.cmb_Frame.Label = "Frame software";
            this.cmb_Frame.Location = new System.Drawing.Point(95, 71);
            this.cmb_Frame.Name = "cmb_Frame";
            this.cmb_Frame.Size = new System.Drawing.Size(121, 21);
            this.cmb_Frame.TabIndex = 1;
            // 
            // lblSoftware
            // 
            this.lblSoftware.AutoSize = true;
            this.lblSoftware.Location = new System.Drawing.Point(6, 48);
            this.lblSoftware.Name = "lblSoftware";
            this.lblSoftware.Size = new System.Drawing.Size(216, 13);
            this.lblSoftware.Text = "What is the source software for each type?";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 22);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(206, 13);
            this.lblType.Text = "What type of structure are you detailing?";
            // 
            // SelectSoftware
            // 
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Inverts each checkbox into its combo's AllowNull. A ticked type must have a program, and
        /// an unticked one may stay empty. Example: ticking only Frame sets cmb_Frame.AllowNull to
        /// false and leaves the other three true. The designer starts all four combos with
        /// AllowNull true, matching all boxes unchecked.
        /// </summary>
        private void UpdateSoftwareAllowNull(object sender, ValueChangedArgs e) {
            cmb_Frame.AllowNull = !chk_HaveFrame.Checked;
            cmb_ShearWall.AllowNull = !chk_HaveShearWall.Checked;
            cmb_FloorSlab.AllowNull = !chk_HaveFloorSlab.Checked;
            cmb_Foundation.AllowNull = !chk_HaveFoundation.Checked;
        }
    }
    internal class SelectUnit : WizardPage {
        private Label lblSelectUnit;
        private UnitManager umg_Unit;
        private GroupBoxWizard grb;
        public SelectUnit() {
            InitializeComponent();
        }      
        public override void OnStart() {
            base.OnStart();
            // Resets the unit choice's Default to Kgf_m on every start of this page.
            umg_Unit.Default = Unit.Kgf_m;
        }
        public override string Next => StartupPages.Get<ImportData>();

        private void InitializeComponent() {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.lblSelectUnit = new Label();
            this.umg_Unit = new NorreLia.UserInterface.UnitManager();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.lblSelectUnit);
            this.grb.Controls.Add(this.umg_Unit);
            this.grb.Text = "Select Unit";
            // 
            // lblSelectUnit
            // 
            this.lblSelectUnit.AutoSize = true;
            this.lblSelectUnit.Location = new System.Drawing.Point(6, 22);
            this.lblSelectUnit.Name = "lblSelectUnit";
            this.lblSelectUnit.Size = new System.Drawing.Size(128, 13);
            this.lblSelectUnit.Text = "What unit do you prefer?";
            // 
            // umg_Unit
            // 
            this.umg_Unit.FormattingEnabled = true;
            this.umg_Unit.Location = new System.Drawing.Point(136, 19);
            this.umg_Unit.Name = "umg_Unit";
            this.umg_Unit.TabIndex = 0;
            // 
            // SelectUnit
            // 
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
    public class Startup : Wizard {
        public Startup() {
            // Pages is assigned before InitializeComponent. The wizard gets a new array holding
            // the same page instances as the registry, in registry order.
            Pages = StartupPages.GetAll();
            InitializeComponent();
        }
        private void InitializeComponent() {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(594, 372);
            this.Name = "Startup";
            this.ResumeLayout(false);
        }
    }
    internal static class StartupPages {
        /// <summary>
        /// One shared list for the whole process. The static constructor fills it once, in the
        /// order the wizard shows the pages.
        /// </summary>
        private static readonly List<WizardPage> Pages;
        static StartupPages() {
            Pages = new List<WizardPage>();
            Pages.Add(new Demo());
            Pages.Add(new SelectUnit());
            Pages.Add(new ImportData());
            Pages.Add(new SelectMaterial());
            Pages.Add(new SelectSoftware());
            Pages.Add(new SelectCode());
            Pages.Add(new DuctilitySubject9());
            Pages.Add(new DuctilityACI());
            Pages.Add(new DuctilityEdit());
            Pages.Add(new Detailing());
            Pages.Add(new DesignOptimizerDisabe());
            Pages.Add(new DetailFrameFiles());
            Pages.Add(new GeometryAmender());
            Pages.Add(new DetailingElements());
            Pages.Add(new ColumnDesignMode());
            Pages.Add(new ColumnDesign());
            Pages.Add(new ColumnDesignEnd());
            Pages.Add(new ColumnDetailingStyles());
            Pages.Add(new ColumnDetailing());
            Pages.Add(new ColumnCalculating());
            Pages.Add(new BeamDetailingStrategies());
            Pages.Add(new BeamDetailing());
            Pages.Add(new BeamDetailingStyles());
            Pages.Add(new BeamCalculating());
            Pages.Add(new PlanDetailing());
            Pages.Add(new Finish());
        }
        /// <summary>
        /// T must be registered exactly once. Two pages of type T make SingleOrDefault throw
        /// InvalidOperationException. With none, page is null and reading Name throws
        /// NullReferenceException. The match is on the exact type, so subclasses of T do not count.
        /// </summary>
        public static string Get<T>() where T : WizardPage {
            var page = Pages.SingleOrDefault(p => p.GetType() == typeof(T));
            return page.Name;
        }
        /// <summary>
        /// Each call returns a new array, but the page objects are shared with every other caller.
        /// </summary>
        public static WizardPage[] GetAll() {
            return Pages.ToArray();
        }
    }
    #endregion

    #region ButtonWizard
    internal class ButtonExit : ButtonWizard {
        /// <summary>
        /// The read-only Text hides the base property. The constructor pushes its fixed value into
        /// base.Text so the control shows it.
        /// </summary>
        public ButtonExit() {
            base.Text = Text;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public string Text => "Exit";
        /// <summary>
        /// The wizard closes only when the question returns Yes. Any other answer leaves it open.
        /// </summary>
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            var result = MessageBox.Question("Are you sure you want to exit?");
            if (result == NorreLia.UserInterface.DialogResult.Yes) {
                Wizard.Close();
            }
        }
    }
    internal class ButtonNext : ButtonWizard {
        /// <summary>
        /// Holds the current action. The Action property wraps it and keeps the caption in step.
        /// </summary>
        public ButtonNextAction _Action;
        public ButtonNext() {
            _Action = ButtonNextAction.Next;
            // Assigning through Action, not just _Action, is what sets the caption. Text becomes
            // the enum name, for example "Next".
            Action = _Action;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public new string Text { get => base.Text; private set => base.Text = value; }

        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ButtonNextAction Action { get => _Action; internal set { _Action = value; Text = _Action.ToString(); } }

        /// <summary>
        /// Does nothing when the current page fails the check. Otherwise Next moves forward and any
        /// other action saves and exits.
        /// </summary>
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            if (UserInterfaceExtention.Check(Wizard.Page)) {
                if (Action == ButtonNextAction.Next) {
                    Wizard.GoNext();
                }
                else {
                    Wizard.SaveAndExit();
                }
            }
        }


    }
    internal class ButtonPrevious : ButtonWizard {
        public ButtonPrevious() {
            base.Text = Text;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public string Text => "Previous";
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            Wizard.GoPrevious();
        }
    }
    internal class ButtonReturn : ButtonWizard {
        public ButtonReturn() {
            base.Text = Text;
        }

        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text => "Return";

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            Wizard.Return();
        }
    }
    /// <summary>
    /// Its caption reads "Save", yet a click calls SaveAndExit, the same call ButtonNext makes for
    /// non-Next actions.
    /// </summary>
    internal class ButtonSaveAndExit : ButtonWizard {
        public ButtonSaveAndExit() {
            base.Text = Text;
        }

        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Text => "Save";

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            Wizard.SaveAndExit();
        }
    }
    #endregion

    #region General
    /// <summary>
    /// Base for the wizard buttons. The constructor copies the fixed Bottom | Right anchor into
    /// base.Anchor, so the buttons keep to the lower-right corner when the form resizes.
    /// </summary>
    internal abstract class ButtonWizard : ButtonFix {
        public ButtonWizard() {
            base.Anchor = Anchor;
        }
        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AnchorStyles Anchor => AnchorStyles.Bottom | AnchorStyles.Right;
        /// <summary>
        /// Evaluated on each access. It is null while the button is not on a form, or when its form
        /// is not a Wizard.
        /// </summary>
        public Wizard Wizard => FindForm() as Wizard;
    }
    /// <summary>
    /// Page container that fills its parent and always carries the name "GroupBox" and TabStop
    /// true. The new properties with private setters hide these members from designer editing and
    /// serialization.
    /// </summary>
    internal class GroupBoxWizard : GroupBox {
        public GroupBoxWizard() {
            // Reads the hiding Dock property, so base.Dock is set to Fill.
            base.Dock = Dock;
            Name = "GroupBox";
            TabStop = true;
        }
        [DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new DockStyle Dock => DockStyle.Fill;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public new Size Size { get => base.Size; private set => base.Size = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public new string Name { get => base.Name; private set => base.Name = value; }

        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Point Location { get => base.Location; private set => base.Location = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public new bool TabStop { get => base.TabStop; private set => base.TabStop = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ReadOnly(true)]
        public new int TabIndex { get => base.TabIndex; private set => base.TabIndex = value; }

        protected override void OnCreateControl() {
            base.OnCreateControl();
        }

    }
    #endregion
}
