namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the foundations' detailing parameters. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCFondDrafting : UCBase
    {
        public UCFondDrafting()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCFondDrafting";
        }
    }
}
