/*
 * A settable property bag holding Name, Module, Density and Poisson, with Mass derived from
 * Density each time it is read. Steel derives from it and presets Density.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace NorreLia.Civil
{
    public class Material
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double module;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double density;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double poisson;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Material()
        {
            // Name starts as an empty string rather than null, so reading it before any assignment
            // gives "".
            Name = string.Empty;
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        public double Module
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return module;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                module = value;
            }
        }

        public double Density
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return density;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                density = value;
            }
        }

        public double Mass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Mass has no setter and is recomputed on each read; a Density of 0.0785 gives
                // about 0.008.
                return Density / 9.81;
            }
        }

        public double Poisson
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return poisson;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                poisson = value;
            }
        }
    }
}
