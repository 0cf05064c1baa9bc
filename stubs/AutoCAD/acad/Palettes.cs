// Stand-in for the AutoCAD host's console: picking objects at the command prompt, and the palette sets that the plug-in shows (see README).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.Windows;

namespace Acad
{
    /// <summary>
    /// "pick handles...|all" picks objects at the empty command prompt, as a click on them does in
    /// the host ("pick" alone picks nothing). A palette set that the plug-in shows is described
    /// when it is shown, and again after a line changes what it holds.
    /// </summary>
    internal static class Palettes
    {
        private static readonly Dictionary<PaletteSet, string> described = new Dictionary<PaletteSet, string>();

        internal static void Pick(string objects) =>
            Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.SetImpliedSelection(objects);

        internal static void Describe()
        {
            foreach (var gone in described.Keys.Except(PaletteSet.Shown).ToList()) described.Remove(gone);
            foreach (var set in PaletteSet.Shown)
            {
                var text = new StringWriter();
                var console = Console.Out;
                Console.SetOut(text);
                try
                {
                    Console.WriteLine("[palette] " + set.Name);
                    foreach (Palette p in set) if (p.Control != null) Dialogs.DescribeControls(p.Control);
                }
                finally { Console.SetOut(console); }
                if (described.TryGetValue(set, out var last) && last == text.ToString()) continue;
                described[set] = text.ToString();
                Console.Write(text.ToString());
            }
        }

        /// <summary>A property grid's items: the properties of the selected objects, by category.</summary>
        internal static void Describe(PropertyGrid grid)
        {
            var root = grid.SelectedGridItem;
            while (root?.Parent != null) root = root.Parent;
            if (root != null) Items(grid, root, "    ");
        }

        private static void Items(PropertyGrid grid, GridItem parent, string indent)
        {
            foreach (GridItem i in parent.GridItems)
            {
                if (i.GridItemType == GridItemType.Category)
                {
                    Console.WriteLine(indent + i.Label);
                    Items(grid, i, indent + "  ");
                    continue;
                }
                // as the grid shows it: the value that all the selected objects share, else nothing
                var values = grid.SelectedObjects.Select(o => Value(o, i.PropertyDescriptor.Name)).Distinct().ToList();
                Console.WriteLine(indent + i.Label + ": " + (values.Count == 1 ? values[0] : ""));
            }
        }

        private static string Value(object o, string name)
        {
            var p = TypeDescriptor.GetProperties(o)[name];
            try { return p.Converter.ConvertToString(null, CultureInfo.InvariantCulture, p.GetValue(o)); }
            catch (Exception e) { return e.GetBaseException().Message; }
        }
    }
}
