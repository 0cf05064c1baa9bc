using System;
using System.Linq;
using System.Runtime.CompilerServices;
using NorreLia.Civil;
using NorreLia.Data;
using NorreLia.Application;
using System.Drawing;

namespace NorreLia.UserInterface.Miscellaneous
{
    public static class Assistant
    {
        public static object[] CodeNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sized from the enum so every member gets a slot; the order follows the enum's
                // declaration order.
                object[] codeNames = new object[Enum.GetValues(typeof(Codes)).Length];
                int i = 0;
                foreach (object item in Enum.GetValues(typeof(Codes)))
                {
                    codeNames[i] = StringEnum.GetString((Enum)item);
                    ++i;
                }
                // Assumes the first six enum members are the Quarelix-only codes. If they are
                // reordered, the wrong entries are dropped. With six or fewer members, the result
                // is an empty array.
                if (Valdanex.ProductName == Products.SPIDER)
                {
                    //Remove 6 Code Concretes that belongs to Quarelix only
                    codeNames = codeNames.Skip(6).ToArray();
                }
                return codeNames;
            }
        }
        /// <summary>
        /// Scale denominators as strings, shown after the "1:" label. "50" means 1:50. A new array
        /// is returned on each call, so callers may change it.
        /// </summary>
        public static object[] ScaleList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new object[] { "10", "20", "25", "50", "75", "100", "150", "200", "250" };
            }
        }

        /// <summary>
        /// Names the calling method, as "Class.Method", for the caption of an error message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMethodInfo()
        {
            var method = new System.Diagnostics.StackFrame(1).GetMethod();
            return method == null ? string.Empty : method.DeclaringType?.Name + "." + method.Name;
        }


        /// <summary>
        /// Fire-resistance times as strings, in ascending order. A new array is returned on each
        /// call.
        /// </summary>
        public static object[] FireResistanceTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new object[] { "30","60", "90", "120", "180", "240" };
            }
        }
        /// <summary>
        /// Overlays image2 on image1 in a new bitmap the size of image1. image2 is stretched to
        /// that size, and only its transparent areas let image1 show. The caller owns and must
        /// dispose the returned bitmap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap CombineTwoImages(Image image1, Image image2)
        {
            //create a Bitmap the size of the first image
            var result = new Bitmap(image1.Width, image1.Height);

            //get a graphics object from the new image
            using (var g = Graphics.FromImage(result))
            {
                //make sure we use the best quality possible
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                //copy the first image into the new one
                g.DrawImage(image1, 0, 0, result.Width, result.Height);

                //now draw the second image
                g.DrawImage(image2, 0, 0, result.Width, result.Height);
            }

            return result;
        }
    }
}
