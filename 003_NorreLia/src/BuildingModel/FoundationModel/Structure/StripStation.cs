/*
 * Records one station along a design strip: its location, the concrete width there, and the
 * flexural and shear design result at that point.
 */
using BuildingModel.FoundationModel.Assignments;
using BuildingModel.FoundationModel.LoadAssign;
using BuildingModel.FoundationModel.DesignResults;

namespace BuildingModel.FoundationModel.Structure
{
    public class StripStation
    {
        //Location
        private double _location;
        public double Location { get { return _location; } set { _location = value; } }
        //ConcreteWidth
        private double _concreteWidth;
        public double ConcreteWidth { get { return _concreteWidth; } set { _concreteWidth = value; } }
        //DesignResult
        private SlabFlexuralAndShear _flexuralAndShearDesignResult;
        /// <summary>
        /// No constructor is declared, so this result stays null and both numbers stay zero until a
        /// caller sets them.
        /// </summary>
        public SlabFlexuralAndShear FlexuralAndShearDesignResult { get { return _flexuralAndShearDesignResult; } set { _flexuralAndShearDesignResult = value; } }

    }
}
