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
        internal static void SetCulture(object a)
        {
            resourceCulture = (CultureInfo) a;
        }

        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetBackBitmap()
        {
            object obj2 = GetResourceObject(GetResourceManager(), "Back", resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetCancelBitmap()
        {
            object obj2 = GetResourceObject(GetResourceManager(), "Cancel", resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetDoneBitmap()
        {
            object obj2 = GetResourceObject(GetResourceManager(), "Done", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static Bitmap GetFinishBitmap()
        {
            object obj2 = GetResourceObject(GetResourceManager(), "Finish", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
        internal static Bitmap GetNextBitmap()
        {
            object obj2 = GetResourceObject(GetResourceManager(), "Next", resourceCulture);
            return (Bitmap) obj2;
        }

        [SpecialName, MethodImpl(MethodImplOptions.NoInlining)]
        internal static Bitmap GetOpenBitmap()
        {
            object obj2 = GetResourceObject(GetResourceManager(), "Open", resourceCulture);
            return (Bitmap) obj2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ResourceManager GetResourceManager()
        {
            ResourceManager manager = ResourceManager;
            return manager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b, object c) => 
            ((ResourceManager) a).GetObject((string) b, (CultureInfo) c);
    }
}
