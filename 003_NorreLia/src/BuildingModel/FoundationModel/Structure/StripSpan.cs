/*
 * Holds one span of a design strip. It stores an ID, a length, start and end distances, endpoint
 * coordinates from (X1, Y1) to (X2, Y2), and a list of flexural and shear design summaries.
 */
using System.Collections.Generic;
using BuildingModel.FoundationModel.DesignResults;

namespace BuildingModel.FoundationModel.Structure
{
    public class StripSpan
    {
        //SpanID
        private string _spanID;
        public string SpanID { get { return _spanID; } set { _spanID = value; } }
        //DesignResults
        private List<SlabFlexuralAndShearSummary> _designResults;
        public List<SlabFlexuralAndShearSummary> DesignResults { get { return _designResults; } set { _designResults = value; } }

        //Length
        private double _length;
        /// <summary>
        /// Length, StartDist and EndDist are separate fields, and none is derived from the others.
        /// EndDist minus StartDist equals Length only if the caller stores them that way.
        /// </summary>
        public double Length { get { return _length; } set { _length = value; } }
        private double _startDist;
        public double StartDist { get { return _startDist; } set { _startDist = value; } }
        private double _endDist;
        public double EndDist { get { return _endDist; } set { _endDist = value; } }

        private double _x1;
        private double _y1;
        private double _x2;
        private double _y2;
        /// <summary>
        /// The endpoints are two-dimensional; a span carries no Z coordinate.
        /// </summary>
        public double X1 { get { return _x1; } set { _x1 = value; } }
        public double Y1 { get { return _y1; } set { _y1 = value; } }
        public double X2 { get { return _x2; } set { _x2 = value; } }
        public double Y2 { get { return _y2; } set { _y2 = value; } }

        /// <summary>
        /// Only DesignResults is created, as an empty list. All numeric fields start at zero and
        /// SpanID starts as null.
        /// </summary>
        public StripSpan()
        {
            _designResults = new List<SlabFlexuralAndShearSummary>();
        }

    }
}
