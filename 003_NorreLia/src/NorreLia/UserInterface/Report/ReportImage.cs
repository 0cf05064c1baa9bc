/*
 * An image element that renders as an HtmlImage pointing at Source, with width and height taken
 * from Size.
 */
using System;
using System.Drawing;

namespace NorreLia.UserInterface.Report
{
    public class ReportImage : ReportBase
    {
        private Size _size;
        private string _source;
        public ReportImage()
        { }
        /// <summary>
        /// This overload leaves Size at 0×0, so ToHtml writes no dimensions.
        /// </summary>
        public ReportImage(string source)
        {
            _source = source;
        }
        public ReportImage(string source,Size size)
        {
            Source = source;
            Size = new Size(size.Width, size.Height);
        }
        public ReportImage(Image image)
        {
            // The image is saved to a new temporary file, and that path becomes Source.
            Source = System.IO.Path.GetTempFileName();
            image.Save(Source);
            Size = new Size(image.Width, image.Height);

        }
        public ReportImage(Image image,double scale)
        {
            Source = System.IO.Path.GetTempFileName();
            // For a null image, a temporary path is still assigned, but nothing is saved and Size
            // stays 0×0.
            if (image != null)
            {
                image.Save(Source);
                // Dimensions are divided by scale: 800×600 at scale 2 gives 400×300.
                // Convert.ToInt16 rounds half to even, so 801/2 = 400.5 gives 400. A result above
                // 32767 throws OverflowException.
                Size = new Size((int)System.Convert.ToInt16(image.Width / scale), (int)System.Convert.ToInt16(image.Height / scale));
            }

        }
        public Size Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public override System.Web.UI.HtmlControls.HtmlControl ToHtml()
        {
            var image =new System.Web.UI.HtmlControls.HtmlImage();
            image.Src = _source;

            // Zero is treated as unset, so each dimension is written only when it is non-zero.
            if (Size.Width!=0)
                image.Width =Size.Width;
            if (Size.Height!=0)
                 image.Height =Size.Height ;
            return image;
        }
       
    }
}
