namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Represent rebar lines.
    /// </summary>
    public abstract class StairRebar : StairLines
    {
        /// <summary>
        /// Base constructor; each rebar kind only supplies its own display title.
        /// </summary>
        public StairRebar()
        { 
        }
    }
}
