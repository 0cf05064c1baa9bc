using LanraRix.Data;

namespace LanraRix
{
    public class Software
    {
        public static string Prefix { get; set; } = "QUARELIX";
        /// <summary>
        /// For example, "FC" becomes "QUARELIX_FC" while Prefix is unchanged.
        /// </summary>
        public static string GetName(string alias)
        {
            return $"{Prefix}_{alias}";
        }
    }
}
