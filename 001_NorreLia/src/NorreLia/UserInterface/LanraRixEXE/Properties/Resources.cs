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

    internal static Bitmap add_Transfer_Data
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("add_Transfer_Data", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap check_mark1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("check_mark1", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap download_mothership__1___1_
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("download_mothership_(1)_(1)", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap eh_button_3
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("eh_button_3", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap eh_button_4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("eh_button_4", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Mothership_Rotate_anticlockwise
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("Mothership_Rotate_anticlockwise", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap Mothership_Rotate_Clockwise
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("Mothership_Rotate_Clockwise", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap pause_laser_menu
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("pause_laser_menu", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap pencil1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("pencil1", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap pen4
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("pen4", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap seebeamspring
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("seebeamspring", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap small_SEEBEAM_SPRING_2_png
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("small_SEEBEAM_SPRING_2_png", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap zoom_in_tool_1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("zoom_in_tool_1", (CultureInfo) resourceCulture);
      }
    }

    internal static Bitmap zoom_out_tool_1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get
      {
        return (Bitmap) ResourceStore.GetObject("zoom_out_tool_1", (CultureInfo) resourceCulture);
      }
    }
  }
}
