namespace NorreLia.UserInterface.Staircase
{
    /// <summary>
    /// Design page of a staircase; it carries the rebar categories the main form read from its
    /// settings ("barscat"). Its values are saved under the page's prefix ("Design_").
    /// </summary>
    public class UCDesign : UCBase
    {
        internal Values Rebarscat { get; set; }

        public UCDesign()
        {
            this.Name = "UCDesign";
        }
    }
}
