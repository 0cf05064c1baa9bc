/*
 * Response spectrum load case: damping, modal and directional combination settings, eccentricity
 * with per-story overrides, acceleration entries by direction, and a linked Modal case.
 * HasFunctionAtDirection looks up an acceleration entry. Direction uses it, together with the
 * excitation angle, to classify the case as X, Y or Unknown. Both lists start empty in the
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class ResponseSpectrumCase : ILoadCase, IComparable
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private double _damping;
        public double Damping
        {
            get { return _damping; }
            set { _damping = value; }
        }

        private eRSCaseModalCombination _modalCombination;
        public eRSCaseModalCombination ModalCombination
        {
            get { return _modalCombination; }
            set { _modalCombination = value; }
        }

        private double _GMCf1;
        public double GMCf1
        {
            get { return _GMCf1; }
            set { _GMCf1 = value; }
        }

        private double _GMCf2;
        public double GMCf2
        {
            get { return _GMCf2; }
            set { _GMCf2 = value; }
        }

        private eRSCaseDirectionalCombination _directionalCombination;
        public eRSCaseDirectionalCombination DirectionalCombination
        {
            get { return _directionalCombination; }
            set { _directionalCombination = value; }
        }

        private double _orthogonalSF;
        public double OrthogonalSF
        {
            get { return _orthogonalSF; }
            set { _orthogonalSF = value; }
        }

        private double _excitationAngle;
        public double ExcitationAngle
        {
            get { return _excitationAngle; }
            set { _excitationAngle = value; }
        }

        private double _eccRatio;
        public double EccRatio
        {
            get { return _eccRatio; }
            set { _eccRatio = value; }
        }

        /// <summary>
        /// Eccentricity value keyed by story and diaphragm names. Because it is a struct, reading
        /// an element from the list yields a copy, so changing a field needs the element written
        /// back into the list.
        /// </summary>
        public struct sEccOverride
        {
            public string Story;
            public string Diaphragm;
            public double Ecc;
        }
        private List<sEccOverride> _eccOverrides;
        public List<sEccOverride> EccOverrides
        {
            get { return _eccOverrides; }
            set { _eccOverrides = value; }
        }

        private List<ResponseSpectrumCaseAccel> _accels;
        public List<ResponseSpectrumCaseAccel> Accels
        {
            get { return _accels; }
            set { _accels = value; }
        }

        public bool HasFunctionAtDirection(eAccelDirection direction)
        {
            // List.Find returns the first match, so when several entries share a direction only
            // the first is checked. A null Accels list throws here.
            ResponseSpectrumCaseAccel Accel = this.Accels.Find(a => a.Direction == direction);
            // A missing entry and an entry without a function both count as no function at this
            // direction.
            if (Accel == null)
            {
                return false;
            }
            else if (Accel.Function == null)
            {
                return false;
            }

            return true;
        }

        public eAxis Direction
        {
            get
            {
                // X needs a function on U1 only and an angle of exactly 0. With functions on both
                // U1 and U2 the result is Unknown.
                if (this.HasFunctionAtDirection(eAccelDirection.U1) &&
                    !this.HasFunctionAtDirection(eAccelDirection.U2) &&
                    !this.HasFunctionAtDirection(eAccelDirection.U3) &&
                    this.ExcitationAngle == 0)
                {
                    return eAxis.X;
                }
                else if (!this.HasFunctionAtDirection(eAccelDirection.U1) &&
                    this.HasFunctionAtDirection(eAccelDirection.U2) &&
                    !this.HasFunctionAtDirection(eAccelDirection.U3) &&
                    this.ExcitationAngle == 90)
                {
                    // Y mirrors X: a function on U2 only and an angle of exactly 90. An angle such
                    // as 45 yields Unknown.
                    return eAxis.Y;
                }
                // A function on U3, no functions at all, or an angle such as 30 all land here.
                return eAxis.Unknown;
            }
        }

        /// <summary>
        /// Stored by reference, so changes to that Modal object show through every spectrum case
        /// that holds it.
        /// </summary>
        private Modal _modalCase;

        public Modal ModalCase
        {
            get { return _modalCase; }
            set { _modalCase = value; }
        }

        public override string ToString()
        {
            return this._name + " " + base.ToString();
        }

        public int CompareTo(object other)
        {
            ILoadCase OtherLoadCase = (ILoadCase)other;

            return this.Name.CompareTo(OtherLoadCase.Name);
        }

        public ResponseSpectrumCase()
        {
            // Empty lists let HasFunctionAtDirection run Find on a freshly built case without a
            // null reference.
            _eccOverrides = new List<sEccOverride>();
            _accels = new List<ResponseSpectrumCaseAccel>();
        }
    }
}
