/*
 * Extension method that turns a System.Drawing.Image into a byte array by encoding it to an
 * in-memory stream.
 */
using System.Drawing;
using System.Linq;
using System.IO;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Dynamic;
using Autodesk.AutoCAD.EditorInput;
using NorreLia.Data;

namespace NorreLia.Drawing
{
    public static class Extension
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static byte[] ToBytes(this System.Drawing.Image source)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The image is always re-encoded as GIF, whatever format it was loaded from, so
                // the bytes are palette-based and limited to 256 colours.
                source.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Gif);
                // ToArray copies the buffer before the using block disposes the stream, so the
                // returned array stays valid afterwards.
                byte[] bytes = memoryStream.ToArray();
                return bytes;
            }
        }
    }
}
