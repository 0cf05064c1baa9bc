namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the foundations' section parameters. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCFondSection : UCBase
    {
        public UCFondSection()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCFondSection";
        }
    }
}
