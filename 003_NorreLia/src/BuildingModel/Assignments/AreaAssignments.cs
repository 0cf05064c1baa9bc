/*
 * Gathers the settings assigned to one area: property modifiers, local axis angle, mass per area,
 * the auto edge constraint flag, a uniform load set, and lists of uniform and temperature loads.
 * The constructor fills the modifiers and creates both load lists empty. The remaining values keep
 * their defaults.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BuildingModel.LoadAssign;
using BuildingModel.Loads;

namespace BuildingModel.Assignments
{
    public class AreaAssignments
    {
        public sAreaPropertyModifiers PropertyModifiers { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double LocalAxisAngle { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double MassPerArea { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public bool CreateAutoEdgeConstraints { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// The constructor does not assign this, so it keeps its default until set.
        /// </summary>
        public ShellUniformLoadSet UniformLoadSet { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public List<AreaUniformLoad> UniformLoads { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public List<TemperatureLoad> TemperatureLoads { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AreaAssignments()
        {
            // All nine listed factors start at 1; any other member of sAreaPropertyModifiers keeps
            // its default value.
            PropertyModifiers = new sAreaPropertyModifiers { F11 = 1, F12 = 1, F22 = 1, M11 = 1, M22 = 1, M12 = 1, V13 = 1, V23 = 1, Weight = 1 };
            UniformLoads = new List<AreaUniformLoad>();
            TemperatureLoads = new List<TemperatureLoad>();
        }
    }
}
