/*
 * Exposes the path picker's Value and Default as strings rather than objects, hiding the base
 * members with new and turning a null base value into an empty string on read.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace NorreLia.UserInterface
{
	public class BrowseBox : BrowseBoxBase
	{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BrowseBox()
        {
        }

        [DefaultValue(false)]
        public new string Value
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The base Value is null whenever the typed path is not an existing file, so a
                // missing or mistyped file reads here as an empty string.
                if (base.Value != null)
                    return base.Value.ToString();
                return string.Empty;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => base.Value = value;
        }

        [DefaultValue(false)]
        public new string Default
		{
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (base.Default != null)
                    return base.Default.ToString();
                return string.Empty;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => base.Default = value;
        }
    }
}
