/*
 * Startup dialog where the user picks a source analysis program and its export file. The radio
 * buttons, the Fast Import check box and the source-path box all call KeyModes. KeyModes rebuilds
 * the label, the open-dialog filter and Parameters["SourceProg"] from whichever option is checked.
 * The constructor sets the starting state from licences and the AutoCAD version, and OnRun ties
 * the Access file controls to Fast Import.
 */
using System;
using NorreLia.Data;
using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
    internal partial class Quarelix90StartUpForm : Form
    {
        public Quarelix90StartUpForm()
        {
            // The key is the product name plus "_Setting"; for example, a product name X gives
            // "X_Setting". It is set before InitializeComponent creates the controls.
            DictionaryKey = Application.Valdanex.ProductName.GetStringValue() + "_Setting";
            InitializeComponent();


            this.Text = Application.Valdanex.ProductName.GetStringValue() + " Startup";

            rdo_Etabs.Default = true;


            // Called once here so labels, filters and SourceProg match the default ETABS choice
            // before any CheckedChanged event fires.
            KeyModes();

            if (!Application.Valdanex.Utilities.Get(Quarelix90Utilities.Licence.SAFE12))
                rdo_AdvFoundation.Enabled = false;
            // Without FEATURE3, the ETABS, SAP2000 and SAFE options are all disabled, so only the
            // SAFE12 option stays usable, and only if that licence exists.
            if (!Application.Valdanex.Utilities.Get(Quarelix90Utilities.Licence.FEATURE3))
            {
                rdo_Etabs.Enabled = false;
                rdo_Safe.Enabled = false;
                rdo_Sap.Enabled = false;
            }

            chk_FastImport.Visible = false;
            txt_sourceAccessfilePath.Visible = false;
            lbl_accessFile.Visible = false;
            lbl_FINote.Visible = true;

            // The Fast Import controls start hidden and are shown only for AutoCAD versions above
            // 21. Otherwise the note about the version limit stays visible.
            if (Application.AutoCAD.AutoCADVersion > 21)
            {
                chk_FastImport.Visible = true;
                txt_sourceAccessfilePath.Visible = true;
                lbl_accessFile.Visible = true;

                lbl_FINote.Visible = false;
            }
            
        }

        public override void OnRun()
        {
            base.OnRun();

            Binder.Bind(txt_sourceAccessfilePath, "enabled", chk_FastImport);
            Binder.Bind(lbl_accessFile, "enabled", chk_FastImport);
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        void KeyModes()
        {
            // All Fast Import controls are first reset to disabled, so only the ETABS branch can
            // enable them again; choosing another program turns them off.
            txt_sourceAccessfilePath.AllowNull = true;
            chk_FastImport.Enabled = false;
            txt_sourceAccessfilePath.Enabled = false;
            lbl_accessFile.Enabled = false;

            lbl_sourceProgram.Visible = true;
            txt_SourceFilePath.Visible = true;
            label1.Visible = true;

            if (rdo_Etabs.Checked)
            {
                lbl_sourceProgram.Text = "ETABS .e2k File";
                Parameters["SourceProg"] = "ETABS";                
                txt_SourceFilePath.OpenDialog.Filter = "ETABS .e2k files (*.e2k)|*.e2k";
                txt_sourceAccessfilePath.OpenDialog.Filter = "Access Databse files (*.mdb;*.accdb)|*.mdb;*.accdb";
                chk_FastImport.Enabled = true;
                txt_sourceAccessfilePath.Enabled = chk_FastImport.Checked;
                lbl_accessFile.Enabled = chk_FastImport.Checked;
                // The Access file becomes required only when Fast Import is ticked. For example,
                // ETABS with Fast Import unchecked leaves AllowNull true and the path disabled.
                txt_sourceAccessfilePath.AllowNull = !chk_FastImport.Checked;
            }
            else if (rdo_Sap.Checked)
            {
                lbl_sourceProgram.Text = "SAP2000 .s2k File";
                Parameters["SourceProg"] = "SAP2000";
                txt_SourceFilePath.OpenDialog.Filter = "SAP2000 .s2k files (*.s2k)|*.s2k";
            }
            else if (rdo_Safe.Checked)
            {
                lbl_sourceProgram.Text = "SAFE .f2k File";
                Parameters["SourceProg"] = "SAFE";
                txt_SourceFilePath.OpenDialog.Filter = "SAFE .f2k files (*.f2k)|*.f2k";
            }
            else if (rdo_AdvFoundation.Checked)
            {
                lbl_sourceProgram.Text = "SAFE12 .f2k File";
                Parameters["SourceProg"] = "AdvancedFoundation";
                txt_SourceFilePath.OpenDialog.Filter = "SAFE12 .f2k files (*.f2k)|*.f2k";
            }
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            KeyModes();
        }

        private void browseBox1_ValueChanged(object sender, ValueChangedArgs e)
        {
            KeyModes();
        }
        
        private void btn_help_Click(object sender, EventArgs e)
        {
            QuarelixHelp.Show("New_project.htm");
        }
    }
}
