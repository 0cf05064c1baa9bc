/*
 * Shows a plan preview that follows the two column checkboxes. OnRun and the CheckedChanged of
 * either checkbox both call ShowImage. ShowImage starts again from the base plan resource each
 * time, so overlays never pile up. It then adds the dimension overlay and the column-type overlay
 * in turn when the matching box is checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;



namespace NorreLia.UserInterface.Miscellaneous
{
        public partial class UCPlanLayout : UCBase
        {
                public UCPlanLayout()
                {
                    InitializeComponent();
                }

                public override void OnRun()
                {
                    base.OnRun();
                    ShowImage();
                }
                    
                private void ShowImage()
                {
                        //columns 
                        pictureBox1.Image = Resource.plan;

                        //show dimension
                        if(chk_axe_col_size.Value) pictureBox1.Image = Assistant.CombineTwoImages(pictureBox1.Image, Resource.planwithdim);
                        if(chk_drawcolumntypes.Value)pictureBox1.Image = Assistant.CombineTwoImages(pictureBox1.Image, Resource.planwithcoltype);
                }
                    
                /// <summary>
                /// Both column checkboxes share this handler, so ticking or clearing either one
                /// rebuilds the whole preview.
                /// </summary>
                private void chk_axe_col_size_CheckedChanged(System.Object sender, System.EventArgs e)
                {
                    ShowImage();
                }
        }
}
