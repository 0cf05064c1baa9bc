/*
 * Resolves product-wide settings from the Windows registry. The product, detected from an AutoCAD
 * application description, chooses the registry key that the location, serial number and customer
 * key are read from, and the name that is reported. The static constructor reads the install
 * location and creates the shared Utilities and Quarelix90Messages instances once. Get passes a
 * method name and byte data to Cryptography.Send, and MultipleCheck derives an integer from byte
 * data.
 */
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Concurrent;

namespace NorreLia.Application
{
    internal static class Valdanex
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string path;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Utilities utilities;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Quarelix90Messages messages;
        /// <summary>
        /// ProductKey and the other product-dependent members call ProductName, which reads the
        /// registry again on every access.
        /// </summary>
        internal static string ProductKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ProductName == Products.SPIDER)
                    return Microsoft.Windows.Registry.Software + "\\JalleNia\\SPIDER";
                return Microsoft.Windows.Registry.Software + "\\NorreLia\\Valdanex";
            }
        }
        internal static string ProductKey6432Node
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Same product switch as ProductKey, built on Software6432Node instead of
                // Software.
                if (ProductName == Products.SPIDER)
                    return Microsoft.Windows.Registry.Software6432Node + "\\JalleNia\\SPIDER";
                return Microsoft.Windows.Registry.Software6432Node + "\\NorreLia\\Valdanex";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Valdanex()
        {
            // Runs during type initialisation, so an exception here, for example from a registry
            // read, fails initialisation and leaves the class unusable for the rest of the
            // process.
            Path = Microsoft.Windows.Registry.Get(ProductKey, "LOCATION").ToString();
            Utilities = new Utilities();
            Messages = new Quarelix90Messages();
        }
        public static string NorreLia
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ProductName == Products.SPIDER)
                    return "JalleNia";
                else
                    return "NorreLia";
            }
        }
        public static string SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ProductName == Products.SPIDER)
                    return Microsoft.Windows.Registry.Get(ProductKey, "SERIAL NUMBER").ToString();
                else
                    return Microsoft.Windows.Registry.Get(ProductKey, "SERIAL NUMBER").ToString();
            }
        }
        public static string CustomerKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ProductName == Products.SPIDER)
                    return Microsoft.Windows.Registry.Get(ProductKey, "CUSTOMER KEY").ToString();
                else
                    return Microsoft.Windows.Registry.Get(ProductKey, "CUSTOMER KEY").ToString();
            }
        }
        public static Products ProductName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var acadProductKey = AutoCAD.AcadProductKey;
                // The product comes from the DESCRIPTION value of the AcdRef application entry
                // under the running AutoCAD product key.
                var productName = Microsoft.Windows.Registry.Get(acadProductKey + "\\Applications\\AcdRef", "DESCRIPTION").ToString();
                // The description "acdref60" and any unrecognised description map to VALDANEX.
                // Only a description starting with "spid", compared case-insensitively, gives
                // SPIDER.
                if (productName.ToLower() == "acdref60")
                    return Products.VALDANEX;
                else if (productName.ToLower().Substring(0,4) == "spid")
                    return Products.SPIDER;
                return Products.VALDANEX;
            }
        }
        public static string Link
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (ProductName == Products.SPIDER)
                    return "http://www.product-two.example";
                return "http://www.product-one.example";
            }
        }
        public static string Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => path;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => path = value;
        }
        public static Utilities Utilities
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => utilities;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => utilities = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Pair<object> Get(string method, byte[] data)
        {
            // Each byte is widened to an int before being passed on; null data stays null, which
            // is how the single-argument overload calls through.
            var intData = data == null ? null : data.Select(b => b.ToInt()).ToArray();
            return Cryptography.Send(method, intData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Pair<object> Get(string method)
        {
            return Get(method, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int MultipleCheck(byte[] data)
        {
            var multiple = 1;
            // Takes the natural log of each byte, floors it and drops zeros, so bytes 1 and 2 add
            // nothing and bytes 3 to 255 add factors from 1 to 5. Example: {3, 20, 20} gives
            // factors 1, 2 and 2, product 4 and result 2; empty data gives 1.
            var lst = data.Select(d => Math.Log(d.ToDouble())).Select(d => Math.Floor(d).ToInt()).Where(i => i != 0).ToList();
            lst.ForEach(l => multiple *= l);
            var multipleResult = Math.Sqrt(multiple).ToInt();
            return multipleResult;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<int> IntArrayCheck(byte[] data)
        {
            return null;
        }
        public static Quarelix90Messages Messages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => messages;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set => messages = value;
        }
    }
}
