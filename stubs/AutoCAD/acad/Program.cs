// Stand-in for the AutoCAD host's console: loads the plug-in and runs what is typed (see README).
using System;

namespace Acad
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Console.Error.WriteLine("usage: acad NorreLia.dll < input");
            return 2;
        }
    }
}
