/*
 * A 2D point that holds one AreaJointForce per ForceDefinition in a dictionary keyed by that
 * definition. Callers read or create entries through the indexer. Assigning the AreaJointForcesID
 * handle array throws away the current entries and rebuilds them by loading each handle from the
 * document database.
 */
using NorreLia.Common.Geometry;
using NorreLia.Common.Database;
using NorreLia.Geometry;
using System.Collections.Generic;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class AreaForcePoint : Point, IDBAreaForcePoint
    {
        private readonly Dictionary<ForceDefinition, AreaJointForce> areaJointForces;

        /// <summary>
        /// Reading never fails for an unknown definition. A new zero-valued AreaJointForce is
        /// stored under that key and returned, so later reads get the same instance. That
        /// instance's own ForceDefinition stays unset.
        /// </summary>
        public AreaJointForce this[ForceDefinition forceDefinition]
        {
            get
            {
                if (!areaJointForces.ContainsKey(forceDefinition))
                {
                    areaJointForces.Add(forceDefinition, new AreaJointForce());
                }
                return areaJointForces[forceDefinition];
            }
        }
        public ulong[] AreaJointForcesID
        {
            set
            {
                // Assignment replaces the whole contents rather than merging, so an empty array
                // leaves the point with no forces.
                areaJointForces.Clear();
                for (int i = 0; i < value.Length; i++)
                {
                    ulong handle = value[i];
                    AreaJointForce areaJointForce = new AreaJointForce();
                    Document.Database.Load(handle, areaJointForce);
                    // The key comes from the loaded record, so Load must set ForceDefinitionName
                    // first. Two handles that resolve to the same definition make Add throw.
                    areaJointForces.Add(areaJointForce.ForceDefinition, areaJointForce);
                }
            }
        }

        public AreaForcePoint(double x, double y) : base(x, y)
        {
            areaJointForces = new Dictionary<ForceDefinition, AreaJointForce>();
        }

        public AreaForcePoint() : base()
        {
            areaJointForces = new Dictionary<ForceDefinition, AreaJointForce>();
        }
    }
}
