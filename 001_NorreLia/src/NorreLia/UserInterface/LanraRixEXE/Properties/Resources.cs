using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface.LanraRixEXE.Properties
{
  [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [DebuggerNonUserCode]
  internal class Resources
  {
    private static object resourceMan;
    private static object resourceCulture;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceStore
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        if (resourceMan == null)
          resourceMan = new ResourceManager("NorreLia.UserInterface.LanraRixEXE.Properties.Resources", typeof (Resources).Assembly);
        return (ResourceManager) resourceMan;
      }
    }

    internal static CultureInfo Culture
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (CultureInfo) resourceCulture;
      }
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        resourceCulture = value;
      }
    }

    internal static Bitmap Image1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("add_Transfer_Data", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image2
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("check_mark1", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("download_mothership_(1)_(1)", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("eh_button_3", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image5
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("eh_button_4", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image6
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("Mothership_Rotate_anticlockwise", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image7
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("Mothership_Rotate_Clockwise", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image8
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("pause_laser_menu", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image9
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("pencil1", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image10
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("pen4", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image11
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("seebeamspring", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image12
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("small_SEEBEAM_SPRING_2_png", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image13
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("zoom_in_tool_1", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Image14
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("zoom_out_tool_1", (CultureInfo) resourceCulture);
      }
    }
  }
}
