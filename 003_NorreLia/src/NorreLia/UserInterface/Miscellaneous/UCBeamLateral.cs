namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Options page of the beams' lateral reinforcement. Its settings controls are not in the tree, so the page is empty.
    /// </summary>
    public class UCBeamLateral : UCBase
    {
        public UCBeamLateral()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCBeamLateral";
        }
    }
}
