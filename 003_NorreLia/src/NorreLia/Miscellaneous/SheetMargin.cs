namespace NorreLia.Miscellaneous
{
    /// <summary>
    /// Margins used when placing drawn content on the sheet, in drawing units.
    /// </summary>
    public class SheetMargin
    {
        /// <summary>
        /// Autocad draw margin
        /// </summary>

        public double Left { get; set; }
        /// <summary>
        /// Autocad draw margin
        /// </summary>

        public double Top { get; set; }
        /// <summary>
        /// Autocad draw margin
        /// </summary>

        public double Right { get; set; }
        /// <summary>
        /// Autocad draw margin
        /// </summary>

        public double Bottom { get; set; }
        /// <summary>
        /// Autocad draw margin
        /// </summary>

        public double BoxMargin { get; set; }
        internal SheetMargin()
        {

        }
        /// <summary>
        /// Sets the four side margins; BoxMargin is left unchanged and must be set separately.
        /// </summary>
        public void SetAll(double value)
        {
            this.Left = value;
            this.Right = value; ;
            this.Bottom = value;
            this.Top = value;
        }

    }
}
