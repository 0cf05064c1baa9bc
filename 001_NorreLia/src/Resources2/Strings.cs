// Stands for the string table that the shipped build kept encoded. Its data is not in the
// project, so this reader decodes nothing: a hidden string reads as its own number, written out
// in digits (no text of the table takes its place).
namespace Resources2
{
    internal static class Strings
    {
        /// <summary>The hidden string with this number; its text is not in the project.</summary>
        internal static string o5WcDVaajB(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The hidden string with this number; its text is not in the project.</summary>
        internal static string Get(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
