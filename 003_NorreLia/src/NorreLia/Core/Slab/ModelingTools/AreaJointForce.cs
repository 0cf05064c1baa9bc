/*
 * Holds the five stress-resultant components of a joint force (M11, M22, M12, V13, V23) together
 * with the ForceDefinition they belong to. Public access is read-only. Values are written only
 * through the explicit IDBAreaJointForce setters, for example when AreaForcePoint passes an
 * instance to Database.Load. The arithmetic operators act component by component and return new
 * instances, leaving their operands unchanged.
 */
using NorreLia.Core.Temporary;
using NorreLia.Common.Database;
using System.Linq;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class AreaJointForce : IDBAreaJointForce
    {
        private ForceDefinition _forceDefinition;

        private double _m11;
        private double _m22;
        private double _m12;
        private double _v13;
        private double _v23;

        public ForceDefinition ForceDefinition => _forceDefinition;

        public double M11 => _m11;
        public double M22 => _m22;
        public double M12 => _m12;
        public double V13 => _v13;
        public double V23 => _v23;

        #region interfaces
        string IDBAreaJointForce.ForceDefinitionName
        {
            // The name is resolved against SharedValues.ForceDefinitions. First throws
            // InvalidOperationException when no definition has that name, and when several match,
            // the earliest one wins.
            set { _forceDefinition = SharedValues.ForceDefinitions.First(item => item.Name == value); }
        }

        double IDBAreaJointForce.M11
        {
            set { _m11 = value; }
        }

        double IDBAreaJointForce.M22
        {
            set { _m22 = value; }
        }

        double IDBAreaJointForce.M12
        {
            set { _m12 = value; }
        }

        double IDBAreaJointForce.V13
        {
            set { _v13 = value; }
        }

        double IDBAreaJointForce.V23
        {
            set { _v23 = value; }
        }
        #endregion

        #region operators
        /// <summary>
        /// Adds each component separately, for example M11 of 2 plus 3 gives 5. The result's
        /// ForceDefinition is not copied and stays null.
        /// </summary>
        public static AreaJointForce operator +(AreaJointForce jointForce1, AreaJointForce jointForce2)
        {
            return new AreaJointForce()
            {
                _m11 = jointForce1._m11 + jointForce2._m11,
                _m22 = jointForce1._m22 + jointForce2._m22,
                _m12 = jointForce1._m12 + jointForce2._m12,
                _v13 = jointForce1._v13 + jointForce2._v13,
                _v23 = jointForce1._v23 + jointForce2._v23
            };
        }

        public static AreaJointForce operator -(AreaJointForce jointForce1, AreaJointForce jointForce2)
        {
            return new AreaJointForce()
            {
                _m11 = jointForce1._m11 - jointForce2._m11,
                _m22 = jointForce1._m22 - jointForce2._m22,
                _m12 = jointForce1._m12 - jointForce2._m12,
                _v13 = jointForce1._v13 - jointForce2._v13,
                _v23 = jointForce1._v23 - jointForce2._v23
            };
        }

        /// <summary>
        /// Forwards to the force-first overload, so 2 * f and f * 2 give the same components.
        /// </summary>
        public static AreaJointForce operator *(double factor, AreaJointForce jointForce)
        {
            return jointForce * factor;
        }

        public static AreaJointForce operator *(AreaJointForce jointForce, double factor)
        {
            return new AreaJointForce()
            {
                _m11 = jointForce._m11 * factor,
                _m22 = jointForce._m22 * factor,
                _m12 = jointForce._m12 * factor,
                _v13 = jointForce._v13 * factor,
                _v23 = jointForce._v23 * factor
            };
        }

        /// <summary>
        /// Follows double arithmetic, so dividing by zero gives infinity or NaN components instead
        /// of throwing. For example, M11 of 4 divided by 2 gives 2.
        /// </summary>
        public static AreaJointForce operator /(AreaJointForce jointForce, double factor)
        {
            return new AreaJointForce()
            {
                _m11 = jointForce._m11 / factor,
                _m22 = jointForce._m22 / factor,
                _m12 = jointForce._m12 / factor,
                _v13 = jointForce._v13 / factor,
                _v23 = jointForce._v23 / factor
            };
        }
        #endregion
    }
}
