/*
 * Entry point that runs a check command with fixed credentials, alongside two helpers: a runtime
 * C# expression evaluator and a string decoder. Calc builds source text, compiles it in memory and
 * calls the compiled method through reflection. The decoder's Back undoes its layers in a fixed
 * order: hex to text, then Base64, an MD5-keyed XOR and a pairwise XOR, then hex to text again.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using ETABSv1;
using FlxClientCommon;
using FlxLicensingClient;
using Microsoft.CSharp;
using NorreLia.Civil.ConcreteElements;
using NorreLia.Data;
using System;
using System.Data;
using System.Data.SQLite;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Text;
using AcadApp = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Linq;
using UnitsNet.Units;
using System.CodeDom.Compiler;
using System.Reflection;

namespace NorreLia.Executable
{
    class Program
    {
        /// <summary>
        /// Single-threaded apartment, which Windows Forms dialogs such as the one in Test require.
        /// </summary>
        [STAThread]
        static void Main()
        {
            TestAutoCAD();
        }
        public static void Test()
        {
            System.Windows.Forms.MessageBox.Show("Test");
        }
        public static void TestCrypter()
        {
        }
        static void TestAutoCAD()
        {
            var serial = "<serial>";
            var username = "<username>";
            var password = "<password>";
            NorreLia.Commands.Check.Do(serial, "", username, password, "");
        }

        /// <summary>
        /// Evaluates an expression over x and y: the text replaces #func in a template method
        /// F(double x, double y), so Calc("x * y + 1", 2.0, 3.0) returns 7.
        /// </summary>
        public static double Calc(string function, params object[] inputs)
        {
            var csharpFunction = @"
            using System;
            namespace U
            {                
                public class B
                {                
                    public static double F(double x, double y)
                    {
                        return #func;
                    }
                }
            }
            ";
            // The text is inserted verbatim, so it must be a valid C# double expression using x, y
            // and System members such as Math.Sqrt(x).
            var csharpFunction2 = csharpFunction.Replace("#func", function);
            var csharpCodeProvider = new CSharpCodeProvider();
            CompilerParameters parameters = new CompilerParameters();  
            // Compiles into memory, so every call compiles a new assembly.
            parameters.GenerateInMemory = true;
            var compilerResults = csharpCodeProvider.CompileAssemblyFromSource(parameters, csharpFunction2);
            Assembly assembly = compilerResults.CompiledAssembly;
            Type type = assembly.GetType("U.B");
            MethodInfo method = type.GetMethod("F");
            // The inputs become F's arguments, so exactly two values are needed for x and y; the
            // boxed result is unboxed as double.
            double result = (double)method.Invoke(null, inputs);
            return result;
        }

        private class Crypter
        {
            private readonly string Key;
            public Crypter(string key)
            {
                Key = key;
            }

            #region EncryptExtra
            /// <summary>
            /// XORs each character with the 32-character lowercase MD5 hex of Key, and j wraps to 0
            /// at the key's end; XOR undoes itself, so applying this twice returns the input.
            /// </summary>
            private string KeyED(string text)
            {
                var key = MD5(Key);
                var j = 0;
                var result = String.Empty;
                for (int i = 0; i < text.Length; i++)
                {
                    if (j == key.Length) j = 0;
                    int ntext = Convert.ToChar(text.Substring(i, 1));
                    int nkey = Convert.ToChar(key.Substring(j, 1));
                    result += Convert.ToChar(ntext ^ nkey).ToString();
                    j++;
                }
                return result;
            }
            private string Decrypt(string text)
            {
                // Invalid Base64 yields an empty string, and the whole decode then returns empty.
                text = Base64Decode(text);
                text = KeyED(text);
                var result = String.Empty;
                // Reads characters in pairs, with i advanced twice per loop, and emits second XOR
                // first; an odd-length input makes the final Substring run past the end and throw.
                for (int i = 0; i < text.Length; ++i)
                {
                    var substring = text.Substring(i, 1);
                    ++i;
                    result += Convert.ToChar(Convert.ToChar(text.Substring(i, 1)) ^ Convert.ToChar(substring)).ToString();
                }
                return result;
            }
            public string Back(string text)
            {
                // The first hex step yields the Base64 text, and the last turns Decrypt's output,
                // expected to be hex, into the final UTF-8 string.
                var h = HexToString(text);
                var d = Decrypt(h);
                var result = HexToString(d);
                return result;
            }
            private static string HexToString(string hex)
            {
                // Two hex digits per byte; an odd trailing digit is dropped, and a non-hex pair
                // makes Convert.ToByte throw FormatException.
                var bytes = new byte[hex.Length / 2];
                for (var i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                }
                var result = System.Text.Encoding.UTF8.GetString(bytes);
                return result;
            }
            private static string MD5(string input)
            {
                System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] bs = System.Text.Encoding.UTF8.GetBytes(input);
                bs = x.ComputeHash(bs);
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                foreach (byte b in bs)
                {
                    // x2 pads each byte to two digits, giving 32 characters for the 16-byte hash.
                    s.Append(b.ToString("x2").ToLower());
                }
                return s.ToString();
            }
            private static string Base64Encode(string toEncode)
            {
                try
                {
                    var textBytes = Encoding.UTF8.GetBytes(toEncode);
                    var result = Convert.ToBase64String(textBytes);
                    return result;
                }
                catch
                {
                    return string.Empty;
                }
            }
            private static string Base64Decode(string encodedData)
            {
                try
                {
                    var encodedDataAsBytes = Convert.FromBase64String(encodedData);
                    var result = Encoding.UTF8.GetString(encodedDataAsBytes);
                    return result;
                }
                catch
                {
                    return string.Empty;
                }
            }
            #endregion
        }
    }
}
