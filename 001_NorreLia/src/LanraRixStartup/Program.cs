/*
 * Starts the Windows Forms application by enabling visual styles and then running a LanrarixForm
 * as the main window until it closes.
 */
using NorreLia.UserInterface.LanraRixEXE;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace LanraRixStartup
{
  internal static class Program
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [STAThread]
    private static void Main()
    {
      Application.EnableVisualStyles();
      // This must run before any window is created; calling it afterwards throws
      // InvalidOperationException.
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new LanrarixForm());
    }
  }
}
