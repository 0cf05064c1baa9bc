/*
 * Wraps an AutoCAD linetype table record and exposes its description, dash count, pattern length
 * and per-dash lengths. Each of these is read or written straight on the underlying record.
 */
namespace LanraRix.Application
{
   

    public class LineType : TableRecord
    {
        #region Protected Constructors

        protected LineType(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Resolved on every access, with no cached copy held by the wrapper.
        /// </summary>
        private Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion

        public string AsciiDescription
        {
            get
            {
                return Reference.AsciiDescription;
            }
            set
            {
                Reference.AsciiDescription = value;
            }
        }

        /// <summary>
        /// Setting this fixes how many dash slots exist, which bounds the indices that
        /// SetDashLengthAt accepts.
        /// </summary>
        public int NumberOfDashes
        {
            get
            {
                return Reference.NumDashes;
            }
            set
            {
                Reference.NumDashes = value;
            }
        }

        public double PatternLength
        {
            get
            {
                return Reference.PatternLength;
            }
            set
            {
                Reference.PatternLength = value;
            }
        }

        /// <summary>
        /// Indices count from zero, so set the dash count first. With NumberOfDashes at 3, the
        /// valid indices are 0, 1 and 2.
        /// </summary>
        public void SetDashLengthAt(int index, double value)
        {
            Reference.SetDashLengthAt(index, value);
        }
    }
}
