/*
 * Wraps AutoCAD solid mass data and combines sequences of solids with a boolean action.
 * MassProperties holds a native Solid3dMassProperties and reads Volume from it on each access.
 * SolidExtender folds a sequence into its first solid, applying the action to each later solid in
 * turn. It disposes each later solid once it has been merged. When a callback is given, it reports
 * progress after every item.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using NorreLia.Mathematics;

namespace NorreLia.Application
{
    public class MassProperties
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Autodesk.AutoCAD.DatabaseServices.Solid3dMassProperties properties;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MassProperties(Autodesk.AutoCAD.DatabaseServices.Solid3dMassProperties refrence)
        {
            SetNativeProperties(refrence);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Autodesk.AutoCAD.DatabaseServices.Solid3dMassProperties GetNativeProperties()
        {
            return properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetNativeProperties(Autodesk.AutoCAD.DatabaseServices.Solid3dMassProperties value)
        {
            properties = value;
        }

        public double Volume
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetNativeProperties().Volume;
            }
        }
    }

    public static class SolidExtender
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Solid Booliean(this IEnumerable<Solid> source, BooleanAction opration, Progress progress)
        {
            // The sequence is enumerated once into an array, so its Length can serve as the
            // progress Count.
            var items = source.ToArray();
            Solid result = null;
            for (int i = 0, c = items.Length; i < c; i++)
            {
                var solid = items[i];
                // The first solid is the accumulator and is changed in place, so the caller gets
                // back one of its own inputs; an empty source returns null.
                if (i == 0) result = solid;
                if (i != 0)
                {
                    result.Booliean(opration, solid);
                    // Each solid after the first is disposed once merged, so only the first input
                    // stays usable after the call.
                    solid.Dispose();
                }

                if (progress != null)
                {
                    AutoCAD.DoEvents();
                    // Current is zero-based: for three solids the callback sees Current 0, 1, 2
                    // with Count 3.
                    progress(new ProgressParameter
                    {
                        Argument = solid,
                        Count = c,
                        Current = i
                    });
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Solid Booliean(this IEnumerable<Solid> source, BooleanAction opration)
        {
            // Passing null skips both the event pumping and the progress callbacks.
            return source.Booliean(opration, null);
        }
    }
}
