/*
 * Models a donut as a two-vertex polyline whose vertices sit on a horizontal line through the
 * centre. Each vertex is offset by the radius less half the width.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
	public partial class Donut : Polyline
	{
		public Donut() : this(1.0)
		{

		}
		
		public double Diameter { get; private set; }

		public double Radius
		{
			get
			{
				return (Diameter / 2.0);
			}
		}

		public double Width
		{
			get 
			{
				return (Refrence.GetStartWidthAt(0));
			}
			set
			{
				// Captured before the widths change, because the Center getter reads Width and
				// would return a shifted centre afterwards.
				Point center = this.Center;
				Refrence.SetStartWidthAt(0, value);
				Refrence.SetEndWidthAt(0, value);
				Refrence.SetStartWidthAt(1, value);
				Refrence.SetEndWidthAt(1, value);
				// Both vertices are placed again about the same centre for the new width.
				this.Center = center;
			}
		}

		public Point Center
		{
			get 
			{ 
				Point v0 = Vertices[0];
				// With Diameter 4 and Width 1, vertex 0 at (1.5, 0) gives 1.5 - 2 + 0.5 = 0.
				Point v1 = new Point(v0.X - this.Radius + (this.Width / 2), v0.Y);
				Point center = v1;
				return (center);
			}
			set 
			{
				Vertices[0] = new Point(value.X + this.Radius - (this.Width / 2), value.Y);
				Vertices[1] = new Point(value.X - this.Radius + (this.Width / 2), value.Y);
			}
		}
	}
}
