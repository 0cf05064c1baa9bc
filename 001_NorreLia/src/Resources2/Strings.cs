// Stands for the string table that the shipped build kept encoded. Its data is not in the
// project, so this reader decodes nothing: every hidden string reads as an empty string.
namespace Resources2
{
    internal static class Strings
    {
        /// <summary>The hidden string with this number; its text is not in the project.</summary>
        internal static string o5WcDVaajB(int id)
        {
            return string.Empty;
        }

        /// <summary>The hidden string with this number; its text is not in the project.</summary>
        internal static string Get(int id)
        {
            return string.Empty;
        }
    }
}
