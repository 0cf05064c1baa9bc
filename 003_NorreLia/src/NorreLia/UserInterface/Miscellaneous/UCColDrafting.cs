namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the columns' detailing parameters. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCColDrafting : UCBase
    {
        public UCColDrafting()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCColDrafting";
        }
    }
}
