/*
 * Holds one segment point of a design strip: a Node plus the strip widths to its left and right at
 * the start and at the end, so the two sides and the two ends can differ. The values are taken as
 * given, with no checks on sign or range.
 */
using BuildingModel.FoundationModel.Structure;

namespace BuildingModel.FoundationModel.Assignments
{
    public class DesignStripPart
    {
        private Node _node;

        public Node Node { get => _node; set => _node = value; }

        private double _startWidthLeft;

        public double StartWidthLeft { get => _startWidthLeft; set => _startWidthLeft = value; }

        private double _startWidthRight;

        public double StartWidthRight { get => _startWidthRight; set => _startWidthRight = value; }

        private double _endWidthLeft;

        public double EndWidthLeft { get => _endWidthLeft; set => _endWidthLeft = value; }

        private double _endWidthRight;

        public double EndWidthRight { get => _endWidthRight; set => _endWidthRight = value; }


        public DesignStripPart()
        {

        }


    }
}
