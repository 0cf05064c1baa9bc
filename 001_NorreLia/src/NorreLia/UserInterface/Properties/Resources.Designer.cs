namespace NorreLia.UserInterface.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan = null;
        private static CultureInfo resourceCulture = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("NorreLia.UserInterface.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static CultureInfo GetCulture() => 
            resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static void SetCulture(object culture)
        {
            resourceCulture = (CultureInfo) culture;
        }

        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBackBitmap()
        {
            return (Bitmap) GetResourceObject(GetResourceManager(), "Back", resourceCulture);
        }

        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetCancelBitmap()
        {
            return (Bitmap) GetResourceObject(GetResourceManager(), "Cancel", resourceCulture);
        }

        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetDoneBitmap()
        {
            return (Bitmap) GetResourceObject(GetResourceManager(), "Done", resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static Bitmap GetFinishBitmap()
        {
            return (Bitmap) GetResourceObject(GetResourceManager(), "Finish", resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static Bitmap GetNextBitmap()
        {
            return (Bitmap) GetResourceObject(GetResourceManager(), "Next", resourceCulture);
        }

        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetOpenBitmap()
        {
            return (Bitmap) GetResourceObject(GetResourceManager(), "Open", resourceCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ResourceManager GetResourceManager()
        {
            return ResourceManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object manager, object name, object culture) => 
            ((ResourceManager) manager).GetObject((string) name, (CultureInfo) culture);
    }
}
