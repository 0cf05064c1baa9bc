/*
 * Registers AutoCAD commands for the plugin and hooks into AutoCAD's load and unload lifecycle. On
 * load, the plugin folder is added to AutoCAD's trusted paths. On unload, the licence dongle is
 * released. Each command opens a form or palette, or runs a static command routine. The joist
 * command first turns the view to look straight down the Z axis.
 */
using System;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Windows;
using NorreLia.Application;
using NorreLia.UserInterface;
using NorreLia.UserInterface.ConcreteVolume;
using NorreLia.UserInterface.Joist;
using NorreLia.UserInterface.Miscellaneous;
using NorreLia.UserInterface.Properties;
using Database = Autodesk.AutoCAD.DatabaseServices.Database;
using Editor = Autodesk.AutoCAD.EditorInput.Editor;
using MessageBox = System.Windows.Forms.MessageBox;

namespace NorreLia.Commands
{
    /// <summary>
    /// AutoCAD calls Initialize when the assembly loads and Terminate when it unloads. The
    /// CommandMethod attributes make the public methods typeable commands.
    /// </summary>
    internal class Commands : IExtensionApplication
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            //Updating NorreLia location to trusted paths
            var acadVersionText = Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("ACADVER").ToString().Substring(0, 4);
            // The first four characters of ACADVER hold the major.minor number. For example,
            // "24.1s (LMS Tech)" becomes "24.1", parsed as 24.1. Invariant culture makes the dot
            // parse the same under any locale.
            double acadVersion = Convert.ToDouble(acadVersionText, System.Globalization.CultureInfo.InvariantCulture);
            // Below 19.1 the trusted paths variable is left untouched.
            if (acadVersion >= 19.1)
            {
                var trustedPaths = Autodesk.AutoCAD.ApplicationServices.Core.Application.TryGetSystemVariable("TRUSTEDPATHS").ToString().ToUpper();
                // Both sides are upper-cased, so the check ignores case. The trailing "..." makes
                // AutoCAD also trust the folder's subfolders.
                if (!trustedPaths.Contains(Valdanex.Path.ToUpper() + "..."))
                {
                    // The original casing of the existing paths is lost here, since trustedPaths was
                    // upper-cased before being written back.
                    trustedPaths = trustedPaths + ";" + Valdanex.Path + "...";
                    // The new folder is appended after a semicolon, so paths already in the list
                    // are kept.
                    Autodesk.AutoCAD.ApplicationServices.Core.Application.SetSystemVariable("TRUSTEDPATHS", trustedPaths);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Terminate()
        {
            // Runs on unload, giving up the dongle held for the session.
            DongleLink.ReleaseDongle();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [CommandMethod("servername")]
        public void servername()
        {
            // ShowDialog blocks until the server form closes.
            var f = new Quarelix90SetServerForm();
            f.ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [CommandMethod("joist")]
        public void joist()
        {
            // Both branches switch to plan view before starting the joist command.
            if (Valdanex.ProductName == Products.SPIDER)
            {
                changeToPlanView();
                UserInterface.Joist.Joist.Command();
            }
            else
            {
                changeToPlanView();
                UserInterface.Joist.Joist.Command();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [CommandMethod("cvl")]
        public void cvl()
        {
            ConcreteVolume.Command();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [CommandMethod("sed")]
        public void sed()
        {
            // Opens the property palette.
            var t = new PropertyToolPalette();
            t.Open();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [CommandMethod("lease")]
        public void lease()
        {
            // Opens the lease form.
            var f = new LeaseForm();
            f.Open();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void changeToPlanView()
        {
            // ViewDir is the current viewing direction in model space.
            var vd = (Point3d) Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("ViewDir");
            // Only X and Y are tested. A direction such as (0,0,5) or (0,0,-1) counts as plan and
            // is left as it is.
            if (vd.X != 0 | vd.Y != 0) //if viewdir != (0,0,1)
            {
                var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                Editor ed = doc.Editor;
                Vector3d vectorZ = new Vector3d();
                vectorZ = Vector3d.ZAxis;

                // The view change runs inside a transaction, which is committed once the editor
                // has the new view.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    using (ViewTableRecord vtr = ed.GetCurrentView())
                    {
                        vtr.ViewDirection = vectorZ;
                        // Changing vtr alone has no effect. The view only turns when it is handed
                        // back through SetCurrentView.
                        ed.SetCurrentView(vtr); //Set view
                        tr.Commit();
                    }
                }
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [CommandMethod("test")]
        public void test()
        {
            // Reads the product name, then shows a fixed "Test" message.
            var productName = Valdanex.ProductName;
            MessageBox.Show("Test");
        }
    }
}
