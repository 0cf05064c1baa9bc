using BuildingModel.FoundationModel.Structure;

namespace BuildingModel.FoundationModel.Assignments
{
    public class InsertionPoint
    {
        private eSafeCardinalPoint _cardinalPoint;

        public eSafeCardinalPoint CardinalPoint { get => _cardinalPoint; set => _cardinalPoint = value; }

        private double _offsetXI;

        public double OffsetXI { get => _offsetXI; set => _offsetXI = value; }

        private double _offsetYI;

        public double OffsetYI { get => _offsetYI; set => _offsetYI = value; }

        private double _offsetZI;

        public double OffsetZI { get => _offsetZI; set => _offsetZI = value; }

        private double _offsetXJ;

        public double OffsetXJ { get => _offsetXJ; set => _offsetXJ = value; }

        private double _offsetYJ;

        public double OffsetYJ { get => _offsetYJ; set => _offsetYJ = value; }

        private double _offsetZJ;

        public double OffsetZJ { get => _offsetZJ; set => _offsetZJ = value; }



        public InsertionPoint()
        {

        }

        
    }
}
