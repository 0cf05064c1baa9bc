/*
 * Holds the concrete volumes for columns, walls, slab-beams and joists at one step, and derives a
 * roof total from two of them instead of storing it.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Miscellaneous.ConcreteVolume
{
	public class VolumeResult
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double step;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double column;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double wall;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double slabBeam;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double joist;
		/// <summary>
		/// Step defaults to 1.0, while every volume field starts at zero.
		/// </summary>
		public VolumeResult()
		{
			this.Step = 1.0;
		}
		public double Step
		{
			get
			{
				return this.step;
			}
			set
			{
				this.step = value;
			}
		}
		public double Column
		{
			get
			{
				return this.column;
			}
			set
			{
				this.column = value;
			}
		}
		public double Wall
		{
			get
			{
				return this.wall;
			}
			set
			{
				this.wall = value;
			}
		}
		public double SlabBeam
		{
			get
			{
				return this.slabBeam;
			}
			set
			{
				this.slabBeam = value;
			}
		}
		/// <summary>
		/// Recomputed on each read as SlabBeam plus Joist, so 12.5 and 3.0 give 15.5; it has no
		/// setter, so change those two properties instead.
		/// </summary>
		public double Roof
		{
			get
			{
				return this.SlabBeam + this.Joist;
			}
		}
		public double Joist
		{
			get
			{
				return this.joist;
			}
			set
			{
				this.joist = value;
			}
		}
	}
}
