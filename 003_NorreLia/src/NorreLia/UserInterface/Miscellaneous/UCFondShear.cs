namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the foundations' shear reinforcement. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCFondShear : UCBase
    {
        public UCFondShear()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCFondShear";
        }
    }
}
