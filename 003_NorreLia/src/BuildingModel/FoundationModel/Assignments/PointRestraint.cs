/*
 * Six flags for a point, covering the translations Ux, Uy, Uz and the rotations Rx, Ry, Rz. They
 * are independent booleans with no checks. A new instance starts with all six false until each one
 * is set.
 */
using BuildingModel.FoundationModel.Structure;

namespace BuildingModel.FoundationModel.Assignments
{
    public class PointRestraint
    {
        private bool _ux;

        public bool Ux { get => _ux; set => _ux = value; }

        private bool _uy;

        public bool Uy { get => _uy; set => _uy = value; }

        private bool _uz;

        public bool Uz { get => _uz; set => _uz = value; }

        private bool _rx;

        public bool Rx { get => _rx; set => _rx = value; }

        private bool _ry;

        public bool Ry { get => _ry; set => _ry = value; }

        private bool _rz;

        public bool Rz { get => _rz; set => _rz = value; }



        public PointRestraint()
        {

        }


    }
}
