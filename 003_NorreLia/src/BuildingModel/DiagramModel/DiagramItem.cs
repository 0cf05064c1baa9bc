/*
 * Describes one entry in a diagram, either as a single text or as an upper and lower text pair,
 * with a flag for entries that mark an issue.
 */
namespace BuildingModel.DiagramModel
{
    public class DiagramItem
    {
        public DiagramItem(string text, bool issue = false)
        {
            // TwoLined tells readers which texts are set. In this case HigherText and LowerText
            // stay null.
            _twoLined = false;
            _issue = issue;
            _text = text;
        }

        public DiagramItem(string higherText, string lowerText, bool issue = false)
        {
            _twoLined = true;
            _issue = issue;
            _higherText = higherText;
            _lowerText = lowerText;
        }

        #region Properties

        public bool Issue => _issue;
        public string Text => _text;
        public string HigherText => _higherText;
        public string LowerText => _lowerText;
        public bool TwoLined => _twoLined;

        #endregion

        #region Fields
        private bool _issue;
        private string _text;
        private string _higherText;
        private string _lowerText;
        private bool _twoLined;
        #endregion
    }
}
