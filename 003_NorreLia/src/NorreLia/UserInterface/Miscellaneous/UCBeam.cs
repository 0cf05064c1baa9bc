namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Title page of a group of the options tree (General, Layouts, Beams, Columns, Shear Walls, Foundations); it holds no settings of its own.
    /// </summary>
    public class UCBeam : UCBase
    {
        public UCBeam()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UCBeam";
        }
    }
}
